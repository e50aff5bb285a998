namespace Web.Include.Buy_List {
    
    
    /// <summary>
    /// B1 鎺т欢銆?    /// </summary>
    /// <remarks>
    /// 鑷姩鐢熸垚鐨勫瓧娈点€?    /// 濡傞渶淇敼锛岃灏嗕唬鐮佺殑璁捐鍣ㄦ枃浠朵腑鐨勫瓧娈电О鏇存敼涓?    /// 鎵樺瓨瀹冧娇鐢ㄧ殑鐗规畩鍚嶇О 檺
    /// </remarks>
    public partial class B1 {
        
        /// <summary>
        /// ddlRegionProvince 鎺т欢銆?        /// </summary>
        /// <remarks>
        /// 鑷姩鐢熸垚鐨勫瓧娈点€?        /// 濡傞渶淇敼锛岃灏嗗瓧娈靛０鏄庝粠璁捐鍣ㄦ枃浠朵腑绉诲埌鏁呴殰浠ｇ爜鏂囦欢銆?        /// </remarks>
        protected global::System.Web.UI.WebControls.DropDownList ddlRegionProvince;
        
        /// <summary>
        /// ddlRegionCity 鎺т欢銆?        /// </summary>
        /// <remarks>
        /// 鑷姩鐢熸垚鐨勫瓧娈点€?        /// 濡傞渶淇敼锛岃灏嗗瓧娈靛０鏄庝粠璁捐鍣ㄦ枃浠朵腑绉诲埌鏁呴殰浠ｇ爜鏂囦欢銆?        /// </remarks>
        protected global::System.Web.UI.WebControls.DropDownList ddlRegionCity;
        
        /// <summary>
        /// ddlMemberTypeStatus 鎺т欢銆?        /// </summary>
        /// <remarks>
        /// 鑷姩鐢熸垚鐨勫瓧娈点€?        /// 濡傞渶淇敼锛岃灏嗗瓧娈靛０鏄庝粠璁捐鍣ㄦ枃浠朵腑绉诲埌鏁呴殰浠ｇ爜鏂囦欢銆?        /// </remarks>
        protected global::System.Web.UI.WebControls.DropDownList ddlMemberTypeStatus;
        
        /// <summary>
        /// Rep1 鎺т欢銆?        /// </summary>
        /// <remarks>
        /// 鑷姩鐢熸垚鐨勫瓧娈点€?        /// 濡傞渶淇敼锛岃灏嗗瓧娈靛０鏄庝粠璁捐鍣ㄦ枃浠朵腑绉诲埌鏁呴殰浠ｇ爜鏂囦欢銆?        /// </remarks>
        protected global::System.Web.UI.WebControls.Repeater Rep1;
        
        /// <summary>
        /// pager 鎺т欢銆?        /// </summary>
        /// <remarks>
        /// 鑷姩鐢熸垚鐨勫瓧娈点€?        /// 濡傞渶淇敼锛岃灏嗗瓧娈靛０鏄庝粠璁捐鍣ㄦ枃浠朵腑绉诲埌鏁呴殰浠ｇ爜鏂囦欢銆?        /// </remarks>
        protected global::Wuqi.Webdiyer.AspNetPager pager;
    }
}
