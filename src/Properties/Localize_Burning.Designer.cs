namespace ETC79GHz.Properties {
    
    
    /// <summary>
    ///   一個強型別的資源類別，用於查詢當地語系化的字串等等。
    /// </summary>
    // 此類別是自動產生的，是利用 StronglyTypedResourceBuilder
    // 類別透過 ResGen 或 Visual Studio 這類工具。
    // 若要加入或移除成員，請編輯您的 .ResX 檔，然後重新執行 ResGen
    // (利用 /str 選項)，或重建您的 VS 專案。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Localize_Burning {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Localize_Burning() {
        }
        
        /// <summary>
        ///   傳回這個類別使用的快取的 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ETC79GHz.Properties.Localize_Burning", typeof(Localize_Burning).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   覆寫目前執行緒的 CurrentUICulture 屬性，對
        ///   所有資源查閱執行所用的資源指定此強型別資源類別。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string BF_File_filter {
            get {
                return ResourceManager.GetString("BF_File_filter", resourceCulture);
            }
        }
        
        internal static string BF_File_load {
            get {
                return ResourceManager.GetString("BF_File_load", resourceCulture);
            }
        }
        
        internal static string BF_File_name {
            get {
                return ResourceManager.GetString("BF_File_name", resourceCulture);
            }
        }
        
        internal static string BF_Load_filename {
            get {
                return ResourceManager.GetString("BF_Load_filename", resourceCulture);
            }
        }
        
        internal static string BF_Start_cap {
            get {
                return ResourceManager.GetString("BF_Start_cap", resourceCulture);
            }
        }
        
        internal static string BF_Start_elapsed {
            get {
                return ResourceManager.GetString("BF_Start_elapsed", resourceCulture);
            }
        }
        
        internal static string BF_Start_fail {
            get {
                return ResourceManager.GetString("BF_Start_fail", resourceCulture);
            }
        }
        
        internal static string BF_Start_finished {
            get {
                return ResourceManager.GetString("BF_Start_finished", resourceCulture);
            }
        }
        
        internal static string BF_Start_msg {
            get {
                return ResourceManager.GetString("BF_Start_msg", resourceCulture);
            }
        }
        
        internal static string BF_Upgrade_BadFile {
            get {
                return ResourceManager.GetString("BF_Upgrade_BadFile", resourceCulture);
            }
        }
        
        internal static string BF_Upgrade_Burning {
            get {
                return ResourceManager.GetString("BF_Upgrade_Burning", resourceCulture);
            }
        }
        
        internal static string BF_Upgrade_Finished {
            get {
                return ResourceManager.GetString("BF_Upgrade_Finished", resourceCulture);
            }
        }
        
        internal static string BF_Upgrade_Handed {
            get {
                return ResourceManager.GetString("BF_Upgrade_Handed", resourceCulture);
            }
        }
        
        internal static string BF_Upgrade_Handing {
            get {
                return ResourceManager.GetString("BF_Upgrade_Handing", resourceCulture);
            }
        }
        
        internal static string BF_Upgrade_ReadErr {
            get {
                return ResourceManager.GetString("BF_Upgrade_ReadErr", resourceCulture);
            }
        }
        
        internal static string BF_Upgrade_ReadFile {
            get {
                return ResourceManager.GetString("BF_Upgrade_ReadFile", resourceCulture);
            }
        }
        
        internal static string BF_Upgrade_Sum {
            get {
                return ResourceManager.GetString("BF_Upgrade_Sum", resourceCulture);
            }
        }
        
        internal static string BF_Upgrade_Ver {
            get {
                return ResourceManager.GetString("BF_Upgrade_Ver", resourceCulture);
            }
        }
        
        internal static string BF_close_cap {
            get {
                return ResourceManager.GetString("BF_close_cap", resourceCulture);
            }
        }
        
        internal static string BF_close_msg {
            get {
                return ResourceManager.GetString("BF_close_msg", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_Disconnect {
            get {
                return ResourceManager.GetString("UF_Upgrade_Disconnect", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_burning_mode_err {
            get {
                return ResourceManager.GetString("UF_Upgrade_burning_mode_err", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_burning_mode_write {
            get {
                return ResourceManager.GetString("UF_Upgrade_burning_mode_write", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_check_err {
            get {
                return ResourceManager.GetString("UF_Upgrade_check_err", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_checking {
            get {
                return ResourceManager.GetString("UF_Upgrade_checking", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_connect {
            get {
                return ResourceManager.GetString("UF_Upgrade_connect", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_data_err {
            get {
                return ResourceManager.GetString("UF_Upgrade_data_err", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_data_ok {
            get {
                return ResourceManager.GetString("UF_Upgrade_data_ok", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_dev_disconn {
            get {
                return ResourceManager.GetString("UF_Upgrade_dev_disconn", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_disconnect_msg {
            get {
                return ResourceManager.GetString("UF_Upgrade_disconnect_msg", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_fmt_err {
            get {
                return ResourceManager.GetString("UF_Upgrade_fmt_err", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_ip_check {
            get {
                return ResourceManager.GetString("UF_Upgrade_ip_check", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_ip_err {
            get {
                return ResourceManager.GetString("UF_Upgrade_ip_err", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_ip_nofind {
            get {
                return ResourceManager.GetString("UF_Upgrade_ip_nofind", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_ipv4 {
            get {
                return ResourceManager.GetString("UF_Upgrade_ipv4", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_loading {
            get {
                return ResourceManager.GetString("UF_Upgrade_loading", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_match_err {
            get {
                return ResourceManager.GetString("UF_Upgrade_match_err", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_mode {
            get {
                return ResourceManager.GetString("UF_Upgrade_mode", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_nores {
            get {
                return ResourceManager.GetString("UF_Upgrade_nores", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_package_err {
            get {
                return ResourceManager.GetString("UF_Upgrade_package_err", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_prmt_conn {
            get {
                return ResourceManager.GetString("UF_Upgrade_prmt_conn", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_prmt_norept {
            get {
                return ResourceManager.GetString("UF_Upgrade_prmt_norept", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_prmt_wifi {
            get {
                return ResourceManager.GetString("UF_Upgrade_prmt_wifi", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_rd_ver_err {
            get {
                return ResourceManager.GetString("UF_Upgrade_rd_ver_err", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_reset_fail {
            get {
                return ResourceManager.GetString("UF_Upgrade_reset_fail", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_reset_ok {
            get {
                return ResourceManager.GetString("UF_Upgrade_reset_ok", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_select {
            get {
                return ResourceManager.GetString("UF_Upgrade_select", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_wifi_disconn {
            get {
                return ResourceManager.GetString("UF_Upgrade_wifi_disconn", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_wifi_mode {
            get {
                return ResourceManager.GetString("UF_Upgrade_wifi_mode", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_write_faile {
            get {
                return ResourceManager.GetString("UF_Upgrade_write_faile", resourceCulture);
            }
        }
        
        internal static string UF_Upgrade_write_ok {
            get {
                return ResourceManager.GetString("UF_Upgrade_write_ok", resourceCulture);
            }
        }
    }
}
