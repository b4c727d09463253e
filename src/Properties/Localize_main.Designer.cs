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
    internal class Localize_main {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Localize_main() {
        }
        
        /// <summary>
        ///   傳回這個類別使用的快取的 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ETC79GHz.Properties.Localize_main", typeof(Localize_main).Assembly);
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
        
        internal static string debug_cmdtype1 {
            get {
                return ResourceManager.GetString("debug_cmdtype1", resourceCulture);
            }
        }
        
        internal static string debug_cmdtype2 {
            get {
                return ResourceManager.GetString("debug_cmdtype2", resourceCulture);
            }
        }
        
        internal static string debug_set_output {
            get {
                return ResourceManager.GetString("debug_set_output", resourceCulture);
            }
        }
        
        internal static string debug_set_type {
            get {
                return ResourceManager.GetString("debug_set_type", resourceCulture);
            }
        }
        
        internal static string log_export_fail {
            get {
                return ResourceManager.GetString("log_export_fail", resourceCulture);
            }
        }
        
        internal static string log_export_msg1 {
            get {
                return ResourceManager.GetString("log_export_msg1", resourceCulture);
            }
        }
        
        internal static string log_export_msg2 {
            get {
                return ResourceManager.GetString("log_export_msg2", resourceCulture);
            }
        }
        
        internal static string log_export_name {
            get {
                return ResourceManager.GetString("log_export_name", resourceCulture);
            }
        }
        
        internal static string log_export_ok {
            get {
                return ResourceManager.GetString("log_export_ok", resourceCulture);
            }
        }
        
        internal static string log_query {
            get {
                return ResourceManager.GetString("log_query", resourceCulture);
            }
        }
        
        internal static string log_query_input_msg {
            get {
                return ResourceManager.GetString("log_query_input_msg", resourceCulture);
            }
        }
        
        internal static string log_query_timeout {
            get {
                return ResourceManager.GetString("log_query_timeout", resourceCulture);
            }
        }
        
        internal static string main_bk_fail {
            get {
                return ResourceManager.GetString("main_bk_fail", resourceCulture);
            }
        }
        
        internal static string main_bk_msg {
            get {
                return ResourceManager.GetString("main_bk_msg", resourceCulture);
            }
        }
        
        internal static string main_bk_ok {
            get {
                return ResourceManager.GetString("main_bk_ok", resourceCulture);
            }
        }
        
        internal static string main_bk_updating {
            get {
                return ResourceManager.GetString("main_bk_updating", resourceCulture);
            }
        }
        
        internal static string main_caltime {
            get {
                return ResourceManager.GetString("main_caltime", resourceCulture);
            }
        }
        
        internal static string main_clear_error {
            get {
                return ResourceManager.GetString("main_clear_error", resourceCulture);
            }
        }
        
        internal static string main_clear_ok {
            get {
                return ResourceManager.GetString("main_clear_ok", resourceCulture);
            }
        }
        
        internal static string main_clear_radarcnt {
            get {
                return ResourceManager.GetString("main_clear_radarcnt", resourceCulture);
            }
        }
        
        internal static string main_clear_radarcnt_msg {
            get {
                return ResourceManager.GetString("main_clear_radarcnt_msg", resourceCulture);
            }
        }
        
        internal static string main_com_msg {
            get {
                return ResourceManager.GetString("main_com_msg", resourceCulture);
            }
        }
        
        internal static string main_connect {
            get {
                return ResourceManager.GetString("main_connect", resourceCulture);
            }
        }
        
        internal static string main_cur_flow_cnt {
            get {
                return ResourceManager.GetString("main_cur_flow_cnt", resourceCulture);
            }
        }
        
        internal static string main_dev_con_fail {
            get {
                return ResourceManager.GetString("main_dev_con_fail", resourceCulture);
            }
        }
        
        internal static string main_dev_con_ok {
            get {
                return ResourceManager.GetString("main_dev_con_ok", resourceCulture);
            }
        }
        
        internal static string main_dev_sta_fail {
            get {
                return ResourceManager.GetString("main_dev_sta_fail", resourceCulture);
            }
        }
        
        internal static string main_dev_sta_ok {
            get {
                return ResourceManager.GetString("main_dev_sta_ok", resourceCulture);
            }
        }
        
        internal static string main_elim_ {
            get {
                return ResourceManager.GetString("main_elim_", resourceCulture);
            }
        }
        
        internal static string main_elim_cancel_fail {
            get {
                return ResourceManager.GetString("main_elim_cancel_fail", resourceCulture);
            }
        }
        
        internal static string main_elim_cancel_ok {
            get {
                return ResourceManager.GetString("main_elim_cancel_ok", resourceCulture);
            }
        }
        
        internal static string main_elim_canceling {
            get {
                return ResourceManager.GetString("main_elim_canceling", resourceCulture);
            }
        }
        
        internal static string main_elim_fail {
            get {
                return ResourceManager.GetString("main_elim_fail", resourceCulture);
            }
        }
        
        internal static string main_elim_ok {
            get {
                return ResourceManager.GetString("main_elim_ok", resourceCulture);
            }
        }
        
        internal static string main_elim_updating {
            get {
                return ResourceManager.GetString("main_elim_updating", resourceCulture);
            }
        }
        
        internal static string main_error {
            get {
                return ResourceManager.GetString("main_error", resourceCulture);
            }
        }
        
        internal static string main_false {
            get {
                return ResourceManager.GetString("main_false", resourceCulture);
            }
        }
        
        internal static string main_fw_upgrade_msg {
            get {
                return ResourceManager.GetString("main_fw_upgrade_msg", resourceCulture);
            }
        }
        
        internal static string main_fw_upgrade_msg_2 {
            get {
                return ResourceManager.GetString("main_fw_upgrade_msg_2", resourceCulture);
            }
        }
        
        internal static string main_gird_status1 {
            get {
                return ResourceManager.GetString("main_gird_status1", resourceCulture);
            }
        }
        
        internal static string main_gird_status2 {
            get {
                return ResourceManager.GetString("main_gird_status2", resourceCulture);
            }
        }
        
        internal static string main_grid_clear_msg {
            get {
                return ResourceManager.GetString("main_grid_clear_msg", resourceCulture);
            }
        }
        
        internal static string main_p_default_msg {
            get {
                return ResourceManager.GetString("main_p_default_msg", resourceCulture);
            }
        }
        
        internal static string main_p_direction_1 {
            get {
                return ResourceManager.GetString("main_p_direction_1", resourceCulture);
            }
        }
        
        internal static string main_p_direction_2 {
            get {
                return ResourceManager.GetString("main_p_direction_2", resourceCulture);
            }
        }
        
        internal static string main_p_direction_3 {
            get {
                return ResourceManager.GetString("main_p_direction_3", resourceCulture);
            }
        }
        
        internal static string main_p_lb_1 {
            get {
                return ResourceManager.GetString("main_p_lb_1", resourceCulture);
            }
        }
        
        internal static string main_p_lb_10 {
            get {
                return ResourceManager.GetString("main_p_lb_10", resourceCulture);
            }
        }
        
        internal static string main_p_lb_11 {
            get {
                return ResourceManager.GetString("main_p_lb_11", resourceCulture);
            }
        }
        
        internal static string main_p_lb_12 {
            get {
                return ResourceManager.GetString("main_p_lb_12", resourceCulture);
            }
        }
        
        internal static string main_p_lb_2 {
            get {
                return ResourceManager.GetString("main_p_lb_2", resourceCulture);
            }
        }
        
        internal static string main_p_lb_3 {
            get {
                return ResourceManager.GetString("main_p_lb_3", resourceCulture);
            }
        }
        
        internal static string main_p_lb_4 {
            get {
                return ResourceManager.GetString("main_p_lb_4", resourceCulture);
            }
        }
        
        internal static string main_p_lb_5 {
            get {
                return ResourceManager.GetString("main_p_lb_5", resourceCulture);
            }
        }
        
        internal static string main_p_lb_6 {
            get {
                return ResourceManager.GetString("main_p_lb_6", resourceCulture);
            }
        }
        
        internal static string main_p_lb_7 {
            get {
                return ResourceManager.GetString("main_p_lb_7", resourceCulture);
            }
        }
        
        internal static string main_p_lb_8 {
            get {
                return ResourceManager.GetString("main_p_lb_8", resourceCulture);
            }
        }
        
        internal static string main_p_lb_9 {
            get {
                return ResourceManager.GetString("main_p_lb_9", resourceCulture);
            }
        }
        
        internal static string main_p_pos_1 {
            get {
                return ResourceManager.GetString("main_p_pos_1", resourceCulture);
            }
        }
        
        internal static string main_p_pos_2 {
            get {
                return ResourceManager.GetString("main_p_pos_2", resourceCulture);
            }
        }
        
        internal static string main_p_pos_3 {
            get {
                return ResourceManager.GetString("main_p_pos_3", resourceCulture);
            }
        }
        
        internal static string main_p_pos_4 {
            get {
                return ResourceManager.GetString("main_p_pos_4", resourceCulture);
            }
        }
        
        internal static string main_p_txmode_1 {
            get {
                return ResourceManager.GetString("main_p_txmode_1", resourceCulture);
            }
        }
        
        internal static string main_p_txmode_2 {
            get {
                return ResourceManager.GetString("main_p_txmode_2", resourceCulture);
            }
        }
        
        internal static string main_p_txmode_3 {
            get {
                return ResourceManager.GetString("main_p_txmode_3", resourceCulture);
            }
        }
        
        internal static string main_p_txmode_4 {
            get {
                return ResourceManager.GetString("main_p_txmode_4", resourceCulture);
            }
        }
        
        internal static string main_promt {
            get {
                return ResourceManager.GetString("main_promt", resourceCulture);
            }
        }
        
        internal static string main_quit {
            get {
                return ResourceManager.GetString("main_quit", resourceCulture);
            }
        }
        
        internal static string main_radar_flow_cnt {
            get {
                return ResourceManager.GetString("main_radar_flow_cnt", resourceCulture);
            }
        }
        
        internal static string main_rcv_bytes {
            get {
                return ResourceManager.GetString("main_rcv_bytes", resourceCulture);
            }
        }
        
        internal static string main_rcv_frames {
            get {
                return ResourceManager.GetString("main_rcv_frames", resourceCulture);
            }
        }
        
        internal static string main_rd_caltime {
            get {
                return ResourceManager.GetString("main_rd_caltime", resourceCulture);
            }
        }
        
        internal static string main_rd_fail {
            get {
                return ResourceManager.GetString("main_rd_fail", resourceCulture);
            }
        }
        
        internal static string main_rd_ok {
            get {
                return ResourceManager.GetString("main_rd_ok", resourceCulture);
            }
        }
        
        internal static string main_rd_param {
            get {
                return ResourceManager.GetString("main_rd_param", resourceCulture);
            }
        }
        
        internal static string main_rd_sn {
            get {
                return ResourceManager.GetString("main_rd_sn", resourceCulture);
            }
        }
        
        internal static string main_rd_version {
            get {
                return ResourceManager.GetString("main_rd_version", resourceCulture);
            }
        }
        
        internal static string main_rd_wifiversion {
            get {
                return ResourceManager.GetString("main_rd_wifiversion", resourceCulture);
            }
        }
        
        internal static string main_rdcnt_msg {
            get {
                return ResourceManager.GetString("main_rdcnt_msg", resourceCulture);
            }
        }
        
        internal static string main_set_caltime {
            get {
                return ResourceManager.GetString("main_set_caltime", resourceCulture);
            }
        }
        
        internal static string main_set_cd_distinguish {
            get {
                return ResourceManager.GetString("main_set_cd_distinguish", resourceCulture);
            }
        }
        
        internal static string main_set_direction {
            get {
                return ResourceManager.GetString("main_set_direction", resourceCulture);
            }
        }
        
        internal static string main_set_fail {
            get {
                return ResourceManager.GetString("main_set_fail", resourceCulture);
            }
        }
        
        internal static string main_set_falltime {
            get {
                return ResourceManager.GetString("main_set_falltime", resourceCulture);
            }
        }
        
        internal static string main_set_leftrange {
            get {
                return ResourceManager.GetString("main_set_leftrange", resourceCulture);
            }
        }
        
        internal static string main_set_maxDist {
            get {
                return ResourceManager.GetString("main_set_maxDist", resourceCulture);
            }
        }
        
        internal static string main_set_minDist {
            get {
                return ResourceManager.GetString("main_set_minDist", resourceCulture);
            }
        }
        
        internal static string main_set_ok {
            get {
                return ResourceManager.GetString("main_set_ok", resourceCulture);
            }
        }
        
        internal static string main_set_rightrange {
            get {
                return ResourceManager.GetString("main_set_rightrange", resourceCulture);
            }
        }
        
        internal static string main_set_stv {
            get {
                return ResourceManager.GetString("main_set_stv", resourceCulture);
            }
        }
        
        internal static string main_set_txMode {
            get {
                return ResourceManager.GetString("main_set_txMode", resourceCulture);
            }
        }
        
        internal static string main_set_workmode {
            get {
                return ResourceManager.GetString("main_set_workmode", resourceCulture);
            }
        }
        
        internal static string main_set_zonewidth {
            get {
                return ResourceManager.GetString("main_set_zonewidth", resourceCulture);
            }
        }
        
        internal static string main_target {
            get {
                return ResourceManager.GetString("main_target", resourceCulture);
            }
        }
        
        internal static string main_true {
            get {
                return ResourceManager.GetString("main_true", resourceCulture);
            }
        }
        
        internal static string main_ver {
            get {
                return ResourceManager.GetString("main_ver", resourceCulture);
            }
        }
        
        internal static string main_wait {
            get {
                return ResourceManager.GetString("main_wait", resourceCulture);
            }
        }
        
        internal static string main_warning {
            get {
                return ResourceManager.GetString("main_warning", resourceCulture);
            }
        }
        
        internal static string main_wifi_upgrade_msg {
            get {
                return ResourceManager.GetString("main_wifi_upgrade_msg", resourceCulture);
            }
        }
        
        internal static string main_wifi_ver {
            get {
                return ResourceManager.GetString("main_wifi_ver", resourceCulture);
            }
        }
        
        internal static string wifi_ {
            get {
                return ResourceManager.GetString("wifi_", resourceCulture);
            }
        }
        
        internal static string wifi_name_check {
            get {
                return ResourceManager.GetString("wifi_name_check", resourceCulture);
            }
        }
        
        internal static string wifi_name_fail {
            get {
                return ResourceManager.GetString("wifi_name_fail", resourceCulture);
            }
        }
        
        internal static string wifi_name_ok {
            get {
                return ResourceManager.GetString("wifi_name_ok", resourceCulture);
            }
        }
        
        internal static string wifi_name_setting {
            get {
                return ResourceManager.GetString("wifi_name_setting", resourceCulture);
            }
        }
        
        internal static string wifi_psw_check {
            get {
                return ResourceManager.GetString("wifi_psw_check", resourceCulture);
            }
        }
        
        internal static string wifi_psw_fail {
            get {
                return ResourceManager.GetString("wifi_psw_fail", resourceCulture);
            }
        }
        
        internal static string wifi_psw_nosame {
            get {
                return ResourceManager.GetString("wifi_psw_nosame", resourceCulture);
            }
        }
        
        internal static string wifi_psw_ok {
            get {
                return ResourceManager.GetString("wifi_psw_ok", resourceCulture);
            }
        }
        
        internal static string wifi_psw_setting {
            get {
                return ResourceManager.GetString("wifi_psw_setting", resourceCulture);
            }
        }
        
        internal static string wifi_reset {
            get {
                return ResourceManager.GetString("wifi_reset", resourceCulture);
            }
        }
        
        internal static string wifi_reset_fail {
            get {
                return ResourceManager.GetString("wifi_reset_fail", resourceCulture);
            }
        }
        
        internal static string wifi_reset_ok {
            get {
                return ResourceManager.GetString("wifi_reset_ok", resourceCulture);
            }
        }
    }
}
