namespace Web.Include {
    
    
    /// <summary>
    /// BuyRight 鎺т欢銆?    /// </summary>
    /// <remarks>
    /// 鑷姩鐢熸垚鐨勫瓧娈点€?    /// 濡傞渶淇敼锛岃灏嗕唬鐮佺殑璁捐鍣ㄦ枃浠朵腑鐨勫瓧娈电О鏇存敼涓?    /// 鎵樺瓨瀹冧娇鐢ㄧ殑鐗规畩鍚嶇О 檺
    /// </remarks>
    public partial class BuyRight {
        
        /// <summary>
        /// NewBuy1 鎺т欢銆?        /// </summary>
        /// <remarks>
        /// 鑷姩鐢熸垚鐨勫瓧娈点€?        /// 濡傞渶淇敼锛岃灏嗗瓧娈靛０鏄庝粠璁捐鍣ㄦ枃浠朵腑绉诲埌鏁呴殰浠ｇ爜鏂囦欢銆?        /// </remarks>
        protected global::Web.Include.Buy.NewBuy NewBuy1;
        
        /// <summary>
        /// HowBuy1 鎺т欢銆?        /// </summary>
        /// <remarks>
        /// 鑷姩鐢熸垚鐨勫瓧娈点€?        /// 濡傞渶淇敼锛岃灏嗗瓧娈靛０鏄庝粠璁捐鍣ㄦ枃浠朵腑绉诲埌鏁呴殰浠ｇ爜鏂囦欢銆?        /// </remarks>
        protected global::Web.Include.Buy.HowBuy HowBuy1;
        
        /// <summary>
        /// PublicAdv11 鎺т欢銆?        /// </summary>
        /// <remarks>
        /// 鑷姩鐢熸垚鐨勫瓧娈点€?        /// 濡傞渶淇敼锛岃灏嗗瓧娈靛０鏄庝粠璁捐鍣ㄦ枃浠朵腑绉诲埌鏁呴殰浠ｇ爜鏂囦欢銆?        /// </remarks>
        protected global::Web.Include.PublicInclude.PublicAdv1 PublicAdv11;
        
        /// <summary>
        /// PublicAdv21 鎺т欢銆?        /// </summary>
        /// <remarks>
        /// 鑷姩鐢熸垚鐨勫瓧娈点€?        /// 濡傞渶淇敼锛岃灏嗗瓧娈靛０鏄庝粠璁捐鍣ㄦ枃浠朵腑绉诲埌鏁呴殰浠ｇ爜鏂囦欢銆?        /// </remarks>
        protected global::Web.Include.PublicInclude.PublicAdv2 PublicAdv21;
    }
}
