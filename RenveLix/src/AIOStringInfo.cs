/*
 * Resolves user-interface text by key from the running WPF application's resources, so the same
 * call sites show the strings of whichever language is loaded there. Two extension methods on
 * string do the lookup. One returns the key wrapped in '#' when the lookup fails; the other
 * returns fallback text supplied by the caller. Every property below is a read-only wrapper that
 * passes one fixed key to one of these methods, and nothing is cached, so each read repeats the
 * lookup. The regions only group keys by the screen or dialog that shows them and have no effect
 * on behaviour.
 */
using System.Windows;

namespace LanguageSetting
{
    /// <summary>
    /// Declared static so its methods can be extension methods on string. It has no fields, so the
    /// only shared state is the application's resource set, which is consulted on every property
    /// read.
    /// </summary>
    public static class AIOStringInfo
    {
        /// <summary>
        /// Looks up sourceName in the resources of Application.Current and casts the result to
        /// string. Any failure along the way is swallowed and turned into a visible marker instead
        /// of an exception, whether the key is missing, the resource is not a string or there is no
        /// running Application.
        /// </summary>
        public static string GetStaticSource(this string sourceName)
        {
            try
            {
                // FindResource throws rather than returning null when the key is absent, which is
                // why the lookup sits in a try block. The direct cast also throws if the key maps
                // to something other than a string, and that case lands in the same catch.
                return (string)Application.Current.FindResource(sourceName);
            }
            catch
            {
                // Wrapping the key makes a missing translation easy to spot on screen: a missing
                // "Tips" entry yields "#Tips#". The bare catch also hides the reason, so a
                // resource of the wrong type and an absent one look identical.
                return "#" + sourceName + "#";
            }
            
        }

        /// <summary>
        /// Does the same lookup as the one-argument overload, but on any failure it returns
        /// displayName as given. This lets callers choose readable default text instead of the '#'
        /// marker. The fallback is neither looked up nor formatted.
        /// </summary>
        public static string GetStaticSource(this string sourceName, string displayName)
        {
            try
            {
                return (string)Application.Current.FindResource(sourceName);
            }
            catch
            {
                // Returned unchanged, even if the caller passed null or an empty string, so the
                // fallback is only as good as the literal written at each call site.
                return displayName;
            }
        }

        #region 菜单栏

        /// <summary>
        /// 软件左上角菜单的文件栏
        /// </summary>
        public static string MainMenuFile
        {
            // Like most properties here, this uses the one-argument overload, so without a
            // "MainMenuFile" entry the menu text becomes "#MainMenuFile#".
            get { return "MainMenuFile".GetStaticSource(); }
        }

        #endregion
        #region 仿真之IOP-AIo_Base
        
        /// <summary>
        /// IOP-AIo_Base-仿真界面
        /// </summary>
        public static string AIOBoxBase_Name
        {
            // The key string matches the property name exactly. Renaming the property leaves the
            // lookup untouched, but renaming the key means the resources must define the new
            // spelling.
            get { return "AIOBoxBase_Name".GetStaticSource(); }
        }
        /// <summary>
        /// IOP-AIo_Base-类型
        /// </summary>
        public static string AIOBoxType
        {
            // String resource keys are compared exactly, capitals included, so the resources must
            // spell "AIOBoxType" with the same casing.
            get { return "AIOBoxType".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-AIo_Base-供应商
        /// </summary>
        public static string AIOBoxVendorName
        {
            // Read on each access, so if the application's resources are swapped at run time, the
            // next read returns the text of the new dictionary.
            get { return "AIOBoxVendorName".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-AIo_Base-总电流消耗
        /// </summary>
        public static string Current_consumption
        {
            // The key is the lowercase "current_consumption", not the property's own spelling, and
            // that exact lowercase key is what must exist in the resources.
            get { return "current_consumption".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-AIo_Base-底座描述
        /// </summary>
        public static string AIOBoxBase_Description
        {
            // When the key is missing this returns "#AIOBoxBase_Description#" as an ordinary
            // string, so code that tests the value cannot tell the marker from real text.
            get { return "AIOBoxBase_Description".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-AIo_Base-硬件版本
        /// </summary>
        public static string AioBox_HardwareVersion
        {
            // Only a fixed text comes back from this getter; no device data passes through it.
            get { return "AioBox_HardwareVersion".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-AIo_Base-软件版本
        /// </summary>
        public static string AioBox_SoftwareVersion
        {
            get { return "AioBox_SoftwareVersion".GetStaticSource(); }
        }

        #region 仿真之IOP-AIo_Base上下文菜单

        /// <summary>
        /// IOP-AIo_Base-添加通信板
        /// </summary>
        public static string Commboard
        {
            // The key "Commboard" uses the single-m spelling shared by the communication-board
            // keys below, such as "CommboardConnect", and the lookup succeeds only if the
            // resources use that spelling.
            get { return "Commboard".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-AIo_Base-添加模块
        /// </summary>
        public static string NewBoxIo
        {
            // The key "New_AioBox" differs from the property name, so a search of the resources
            // for "NewBoxIo" finds nothing. When the key is missing, the built-in Chinese text is
            // shown instead of a marker.
            get { return "New_AioBox".GetStaticSource("新建模块"); }
        }

        /// <summary>
        /// IOP-AIo_Base-模块管理
        /// </summary>
        public static string CommBoardCMD_AddModule
        {
            // Uses the key "ModuleManage", the same one MsgModuleManage reads, so both show one
            // translation. They differ only when the entry is missing: this one falls back to its
            // Chinese text and the other shows "#ModuleManage#".
            get { return "ModuleManage".GetStaticSource("模块管理"); }
        }
        /// <summary>
        /// IOP-AIo_Base-子模块管理
        /// </summary>
        public static string SubModuleManage
        {
            // Uses the two-argument overload, so a missing "SubModuleManage" entry shows the
            // Chinese default rather than a '#' marker. A gap in a translation for these
            // context-menu items is therefore less visible.
            get { return "SubModuleManage".GetStaticSource("子模块管理"); }
        }
        /// <summary>
        /// IOP-AIo_Base-打开连接
        /// </summary>
        public static string CommboardConnect 
        {
            // CommboardConnect and CommboardDisConnect are separate keys, so each can be
            // translated on its own. The capital C in "DisConnect" is part of the key and must
            // match in the resources.
            get { return "CommboardConnect".GetStaticSource("连接"); }
        }
        /// <summary>
        /// IOP-AIo_Base-关闭连接
        /// </summary>
        public static string CommboardDisConnect
        {
            get { return "CommboardDisConnect".GetStaticSource("关闭连接"); }
        }
        /// <summary>
        /// IOP-AIo_Base-上传模块配置
        /// </summary>
        public static string ModuleUploadConfig
        {
            // Module and communication-board uploads and downloads use four distinct keys, so the
            // resources must define each one separately for all four to show real text.
            get { return "ModuleUploadConfig".GetStaticSource(); }
        }
        /// <summary>
        /// IOP-AIo_Base-下载模块配置
        /// </summary>
        public static string ModuleDownloadConfig
        {
            get { return "ModuleDownloadConfig".GetStaticSource(); }
        }
        /// <summary>
        /// IOP-AIo_Base-上传通信板配置
        /// </summary>
        public static string CommboardUploadConfig
        {
            get { return "CommboardUploadConfig".GetStaticSource(); }
        }
        /// <summary>
        /// IOP-AIo_Base-下载通信板配置
        /// </summary>
        public static string CommboardDownloadConfig
        {
            get { return "CommboardDownloadConfig".GetStaticSource(); }
        }
        /// <summary>
        /// IOP-AIo_Base-删除
        /// </summary>
        public static string CommboardDelete
        {
            get { return "CommboardDelete".GetStaticSource(); }
        }
        /// <summary>
        /// IOP-AIo_Base-更新通信板-一般更新-硬件一致
        /// </summary>
        public static string ModuleUpdateOperationNormal
        {
            // The three update entries that follow each read their own key. They differ only in
            // the text returned; none of them selects or performs an update.
            get { return "ModuleUpdateOperationNormal".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-AIo_Base-更新通信板-硬件不一致
        /// </summary>
        public static string ModuleUpdateOperationHardware
        {
            get { return "ModuleUpdateOperationHardware".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-AIo_Base-更新通信板-强制更新
        /// </summary>
        public static string ModuleUpdateOperationDirect
        {
            get { return "ModuleUpdateOperationDirect".GetStaticSource(); }
        }

        #endregion

        #region 仿真之IOP-AIo_Base提示界面

        /// <summary>
        /// IOP-AIo_Base-提示 - 请选择要添加的通讯模组
        /// </summary>
        public static string Tip_W_SelectCommboard
        {
            // Keys with the Tip_ prefix use the two-argument overload, so these prompts show
            // readable text even when their resource entry is absent.
            get { return "Tip_W_SelectCommboard".GetStaticSource("请选择要添加的通讯模块"); }
        }

        /// <summary>
        /// IOP-AIo_Base-提示 - 请选择一个要使用的串口
        /// </summary>
        public static string Tip_W_SelectPort
        {
            // This key is separate from ErrSelectCom even though both are about choosing a serial
            // port, so the two texts can differ between dialogs.
            get { return "Tip_W_SelectPort".GetStaticSource("请选择一个要使用的串口"); }
        }

        #endregion
        /// <summary>
        /// IOP-AIo_Base-属性
        /// </summary>
        public static string Properties
        {
            // Generic keys such as "Properties" and "Rename" share the application's single key
            // space. A non-string resource stored under the same key would make the cast fail, and
            // the Chinese fallback would appear instead.
            get { return "Properties".GetStaticSource("属性"); }
        }

        /// <summary>
        /// IOP-AIo_Base-Rename
        /// </summary>
        public static string Rename
        {
            get { return "Rename".GetStaticSource("重命名"); }
        }

        /// <summary>
        /// IOP-AIo_Base-状态为在线
        /// </summary>
        public static string Online
        {
            // Online and MsgDeviceOnline are different keys, so changing one translation leaves
            // the other as it was.
            get { return "Online".GetStaticSource(); }
        }
        #endregion
        #region 弹窗之IOP-PopUpCategory

        /// <summary>
        /// IOP-PopUpCategory-配置成功
        /// </summary>
        public static string MsgConfigNeedReStartTip
        {
            get { return "MsgConfigNeedReStartTip".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-配置已上传,重启生效
        /// </summary>
        public static string MsgConfigNeedStart
        {
            get { return "MsgConfigNeedStart".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-当前语言
        /// </summary>
        public static string MsgConfigCurrentLanguage
        {
            // The language name shown is whatever the loaded resources hold under this key. The
            // getter does not check which dictionary is active.
            get { return "MsgConfigCurrentLanguage".GetStaticSource(); }
        }

        /// <summary>
        /// IO-Config-Gsd-需要重启软件(简体中文消息)
        /// </summary>
        public static string MsgConfigGsdNeedStart
        {
            get { return "MsgConfigGsdNeedStart".GetStaticSource(); }
        }

        /// <summary>
        /// IO-Config-Gsd-当前系统Gsd
        /// </summary>
        public static string MsgConfigGsdCurrent
        {
            get { return "MsgConfigGsdCurrent".GetStaticSource(); }
        }

        /// <summary>
        /// 启动IO-Config-是否重启
        /// </summary>
        public static string MsgAioStart
        {
            get { return "MsgAioStart".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-AIo_Base-下方:模组管理
        /// </summary>
        public static string MsgModuleManage
        {
            // Reads the same "ModuleManage" key as CommBoardCMD_AddModule but through the
            // one-argument overload, so with the entry missing this returns "#ModuleManage#" while
            // that one returns its Chinese fallback.
            get { return "ModuleManage".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-重启配置完成后离线
        /// </summary>
        public static string MsgDeviceRestartOffline
        {
            get { return "MsgDeviceRestartOffline".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-配置已下载，正在重启
        /// </summary>
        public static string MsgConfigDownloadAndRestart
        {
            get { return "MsgConfigDownloadAndRestart".GetStaticSource(); }
        }
        /// <summary>
        /// IOP-PopUpCategory-设备超时无响应(模块无响应)
        /// </summary>
        public static string MsgDeviceTimeout
        {
            get { return "MsgDeviceTimeout".GetStaticSource(); }
        }
        /// <summary>
        /// IOP-PopUpCategory-状态为在线消息
        /// </summary>
        public static string MsgDeviceOnline
        {
            get { return "MsgDeviceOnline".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-设备离线
        /// </summary>
        public static string MsgDeviceOffOnline
        {
            get { return "MsgDeviceOffOnline".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-通信板配置上传成功
        /// </summary>
        public static string MsgUploadConfigSuccess
        {
            get { return "MsgUploadConfigSuccess".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-通信板配置下载成功
        /// </summary>
        public static string MsgDownloadConfigSuccess
        {
            get { return "MsgDownloadConfigSuccess".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-模块配置上传成功
        /// </summary>
        public static string MsgUploadModuleConfigSuccess
        {
            get { return "MsgUploadModuleConfigSuccess".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-模块配置下载成功
        /// </summary>
        public static string MsgDownloadModuleConfigSuccess
        {
            get { return "MsgDownloadModuleConfigSuccess".GetStaticSource(); }
        }
        /// <summary>
        /// IOP-PopUpCategory-读取到信息
        /// </summary>
        public static string MsgReadInfoSuccess
        {
            get { return "MsgReadInfoSuccess".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-过程数据下载完成
        /// </summary>
        public static string MsgProcessDataDownloadSuccess
        {
            // One of the few message getters with a fallback. When the key is missing, the Chinese
            // sentence is shown exactly as written, trailing "!" included.
            get { return "MsgProcessDataDownloadSuccess".GetStaticSource("过程数据下载完成!"); }
        }
        /// <summary>
        /// IOP-PopUpCategory-更新成功
        /// </summary>
        public static string MsgUpdateSuccess
        {
            get { return "MsgUpdateSuccess".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-请停止通讯板连接后操作
        /// </summary>
        public static string HaveStop
        {
            get { return "HaveStop".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-请选择更新文件
        /// </summary>
        public static string MsgSelectUpdateFile
        {
            get { return "MsgSelectUpdateFile".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-创建模块
        /// </summary>
        public static string MsgCreateModule
        {
            get { return "MsgCreateModule".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-删除项目
        /// </summary>
        public static string MsgDeleteProject
        {
            get { return "MsgDeleteProject".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-项目保存成功
        /// </summary>
        public static string MsgProjectSave
        {
            get { return "MsgProjectSave".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-项目全部保存成功
        /// </summary>
        public static string MsgProjectSaveAll
        {
            get { return "MsgProjectSaveAll".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-项目加载成功
        /// </summary>
        public static string MsgProjectLoad
        {
            get { return "MsgProjectLoad".GetStaticSource(); }
        }
        /// <summary>
        /// IOP-PopUpCategory-未知模块
        /// </summary>
        public static string MsgUnknowModule
        {
            get { return "MsgUnknowModule".GetStaticSource(); }
        }
        /// <summary>
        /// IOP-PopUpCategory-未知通讯板
        /// </summary>
        public static string MsgUnknowCommboard
        {
            get { return "MsgUnknowCommboard".GetStaticSource(); }
        }
        #endregion

        #region 弹窗之IOP-PopUpErrCategory

        /// <summary>
        /// IOP-PopUpErrCategory-Err_D_TypeLen
        /// </summary>
        public static string ErrDataTypeLenth
        {
            // The fallback is a composite format string with two slots, the data type in {0} and
            // the byte limit in {1}. A translation stored under this key needs both slots for
            // later formatting to place the values correctly.
            get { return "ErrDataTypeLenth".GetStaticSource("{0}类型数据长度不超过{1}字节"); }
        }
        /// <summary>
        /// IOP-PopUpErrCategory-值数据范围
        /// </summary>
        public static string ErrDataValueRange
        {
            // One slot, {0}, for the allowed range. The getter returns the text unformatted, so
            // the braces remain until a caller fills them.
            get { return "ErrDataValueRange".GetStaticSource("值数据范围为{0}"); }
        }

        /// <summary>
        /// IOP-PopUpErrCategory-设备未打开
        /// </summary>
        public static string ErrDeviceIsNotOpen
        {
            // The fallback ends in a full-width exclamation mark and is returned exactly as
            // written.
            get { return "ErrDeviceIsNotOpen".GetStaticSource("设备未打开！"); }
        }
        /// <summary>
        /// IOP-PopUpErrCategory-无法加载语言文件
        /// </summary>
        public static string ErrCanNotLoadLanguageFile
        {
            // No fallback: when this key is not among the loaded resources, the error itself shows
            // as "#ErrCanNotLoadLanguageFile#". Unlike ErrDeviceIsNotOpen, it has no built-in text
            // to fall back on.
            get { return "ErrCanNotLoadLanguageFile".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpErrCategory-无法加载字符串信息
        /// </summary>
        public static string ErrCanNotLoadStringInfo
        {
            // Like the neighbouring load errors, this uses the '#' marker overload, so a missing
            // entry shows the key itself rather than an explanation.
            get { return "ErrCanNotLoadStringInfo".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpErrCategory-无法加载配置文件
        /// </summary>
        public static string ErrCanNotLoadConfigFile
        {
            get { return "ErrCanNotLoadConfigFile".GetStaticSource(); }
        }
        /// <summary>
        /// IOP-PopUpErrCategory-读取配置文件出错
        /// </summary>
        public static string ErrLoadConfigFileError
        {
            get { return "ErrLoadConfigFileError".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpErrCategory-请选择一个要使用的串口
        /// </summary>
        public static string ErrSelectCom
        {
            // Unlike Tip_W_SelectPort, this key has no fallback, so a missing entry shows
            // "#ErrSelectCom#".
            get { return "ErrSelectCom".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpErrCategory-选择 GSD 文件
        /// </summary>
        public static string ErrCanNotLoadGsdFile
        {
            get { return "ErrCanNotLoadGsdFile".GetStaticSource(); }
        }
        /// <summary>
        /// IOP-PopUpErrCategory-读取GSD文件出错
        /// </summary>
        public static string ErrLoadGsdFileError
        {
            get { return "ErrLoadGsdFileError".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpErrCategory-模块结构异常
        /// </summary>
        public static string ErrModuleStruct
        {
            get { return "ErrModuleStruct".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpErrCategory-Err_ModuleNotFound
        /// </summary>
        public static string ErrModuleNotFound
        {
            get { return "ErrModuleNotFound".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpErrCategory-Err_UpdateFile
        /// </summary>
        public static string ErrUpdateFile
        {
            get { return "ErrUpdateFile".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpErrCategory-名称不能为空
        /// </summary>
        public static string ErrEmptyOrNullName
        {
            // The name-validation messages here and in the next three getters only return text.
            // None of them examines a name or decides whether it is valid.
            get { return "ErrEmptyOrNullName".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpErrCategory-Err_OutofRangeName 名称长度超出范围
        /// </summary>
        public static string ErrOutofRangeName
        {
            get { return "ErrOutofRangeName".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpErrCategory-Err_DigtStartName 名称不能以数字开头
        /// </summary>
        public static string ErrDigtStartName
        {
            get { return "ErrDigtStartName".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpErrCategory-Err_SameProjectName 该项目已存在
        /// </summary>
        public static string ErrSameProjectName
        {
            get { return "ErrSameProjectName".GetStaticSource(); }
        }
        /// <summary>
        /// IOP-PopUpErrCategory-Err_D_Length
        /// </summary>
        public static string ErrDataLength
        {
            // Two slots: the required byte count in {0} and the actual count in {1}.
            // LoadLengthNotMatch has the same shape but its own key and wording, so the two can be
            // translated separately.
            get { return "ErrDataLength".GetStaticSource("数据长度不匹配！需求{0}字节，实际{1}字节"); }
        }

        #endregion
        #region 弹窗之IOP-PopUpScanToSelectPort

        /// <summary>
        /// IOP-PopUpScanToSelectPort-端口选择
        /// </summary>
        public static string PortSelect
        {
            get { return "PortSelect".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpScanToSelectPort-以太网
        /// </summary>
        public static string Ethernet
        {
            // Keys such as "Ethernet" and "SerialPort" are common short words. A resource under
            // the same key anywhere in application scope is returned here, and a non-string one
            // produces the '#' marker.
            get { return "Ethernet".GetStaticSource(); }
        }
        /// <summary>
        /// IOP-PopUpScanToSelectPort-串口
        /// </summary>
        public static string SerialPort
        {
            get { return "SerialPort".GetStaticSource(); }
        }
        /// <summary>
        /// IOP-PopUpScanToSelectPort-CRC校验有误
        /// </summary>
        public static string CRCError
        {
            // Returns only the message text; no checksum is computed or compared here.
            get { return "CRCError".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpScanToSelectPort- 搜寻完毕
        /// </summary>
        public static string ScanFinish
        {
            get { return "ScanFinish".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpScanToSelectPort 好的
        /// </summary>
        public static string DoIt
        {
            get { return "DoIt".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpScanToSelectPort 无设备
        /// </summary>
        public static string ScanNoDevice
        {
            // Missing entry yields "#ScanNoDevice#"; the getter does not know whether a scan found
            // anything.
            get { return "ScanNoDevice".GetStaticSource(); }
        }
        /// <summary>
        /// IOP-PopUpScanToSelectPort-亮灯操作 操作成功
        /// </summary>
        public static string LightSuccess
        {
            get { return "LightSuccess".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpScanToSelectPort-亮灯操作 操作失败
        /// </summary>
        public static string LightFail
        {
            // LightSuccess and LightFail are separate keys, so each outcome needs its own entry in
            // the resources.
            get { return "LightFail".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpScanToSelectPort-错误码
        /// </summary>
        public static string ErrCode
        {
            get { return "ErrCode".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpScanToSelectPort-执行状态
        /// </summary>
        public static string ExecutionState
        {
            // Returns a fixed label only; any state value shown beside it is not part of this
            // lookup.
            get { return "ExecutionState".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpScanToSelectPort-配置网络成功
        /// </summary>
        public static string ConfigNetSuccess
        {
            get { return "ConfigNetSuccess".GetStaticSource(); }
        }
        /// <summary>
        /// IOP-PopUpScanToSelectPort-配置网络失败
        /// </summary>
        public static string ConfigNetFail
        {
            // ConfigNetSuccess and ConfigNetFail are read independently; a missing failure text
            // does not affect the success text.
            get { return "ConfigNetFail".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpScanToSelectPort-请选择模块
        /// </summary>
        public static string PleaseSelectModule
        {
            get { return "PleaseSelectModule".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpScanToSelectPort-请选择重启的那个模块
        /// </summary>
        public static string Restart
        {
            get { return "Restart".GetStaticSource(); }
        }
        /// <summary>
        /// IOP-PopUpScanToSelectPort-重启失败请重试
        /// </summary>
        public static string RestartFailure
        {
            // Text only; no restart is attempted or retried here.
            get { return "RestartFailure".GetStaticSource(); }
        }
        /// <summary>
        /// 弹窗\IOP-PopUpUpdateConfig-选择板卡IP地址
        /// </summary>
        public static string SelectCard
        {
            // SelectCard and NetworkCard sit in this region although their summaries name another
            // dialog. Regions do not affect which key is read.
            get { return "SelectCard".GetStaticSource(); }
        }
        /// <summary>
        /// 弹窗\IOP-PopUpUpdateConfig-网卡绑定
        /// </summary>
        public static string NetworkCard
        {
            get { return "NetworkCard".GetStaticSource(); }
        }
        #endregion
        #region 弹窗之IOP-PopUpCategory

        /// <summary>
        /// IOP-PopUpCategory-数据格式应为
        /// </summary>
        public static string TheDataFormatShouldBe
        {
            // This region name repeats an earlier one. C# allows repeated region names, and
            // grouping has no effect on the lookup.
            get { return "TheDataFormatShouldBe".GetStaticSource(); }
        }
        /// <summary>
        /// IOP-PopUpCategory-底座电源不足
        /// </summary>
        public static string Excessive_power_consumption
        {
            get { return "Excessive_power_consumption".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-插槽不足
        /// </summary>
        public static string Slot_overrun
        {
            get { return "Slot_overrun".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-子槽位不足
        /// </summary>
        public static string Subslot_overrun
        {
            get { return "Subslot_overrun".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-输出电流
        /// </summary>
        public static string current_output
        {
            get { return "current_output".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-残余电流剩余
        /// </summary>
        public static string total_residual_current
        {
            get { return "total_residual_current".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-模块体型
        /// </summary>
        public static string module_size
        {
            get { return "module_size".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-电源底座总体型
        /// </summary>
        public static string total_size
        {
            get { return "total_size".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-无模块图片
        /// </summary>
        public static string no_picture
        {
            get { return "no_picture".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-安装信息
        /// </summary>
        public static string Installation_information
        {
            get { return "Installation_information".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-下载日志失败
        /// </summary>
        public static string LoggingFailed
        {
            get { return "LoggingFailed".GetStaticSource(); }
        }
        /// <summary>
        /// IOP-PopUpCategory-清除日志成功
        /// </summary>
        public static string LoggingClean
        {
            get { return "LoggingClean".GetStaticSource(); }
        }
        /// <summary>
        /// IOP-PopUpCategory-没有日志
        /// </summary>
        public static string NoFile
        {
            get { return "NoFile".GetStaticSource(); }
        }


        /// <summary>
        /// IOP-PopUpCategory-模块数
        /// </summary>
        public static string ModuleCountNotMatch
        {
            // ModuleCountNotMatch, SubModuleCountNotMatch and ModuleIDNotMatch return
            // consistency-check texts. None of them compares counts or IDs.
            get { return "ModuleCountNotMatch".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-子模块数
        /// </summary>
        public static string SubModuleCountNotMatch
        {
            get { return "SubModuleCountNotMatch".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-ID
        /// </summary>
        public static string ModuleIDNotMatch
        {
            get { return "ModuleIDNotMatch".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-一致性检查
        /// </summary>
        public static string ConsistencyChecking
        {
            get { return "ConsistencyChecking".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-UpdateConfigView-硬件序列号
        /// </summary>
        public static string AioBox_HardwareNum
        {
            get { return "AioBox_HardwareNum".GetStaticSource(); }
        }
        /// <summary>
        /// IOP-PopUpCategory-UpdateConfigView-软件日期
        /// </summary>
        public static string SoftwareDate
        {
            // A fixed text; the date value itself does not pass through this getter.
            get { return "SoftwareDate".GetStaticSource(); }
        }
        #endregion
        #region 弹窗之IOP-PopUpModuleList
        /// <summary>
        /// 弹窗\IOP-PopUpModuleList-开始上传
        /// </summary>
        public static string StartUploading
        {
            // StartUploading and StartUpload are distinct keys with similar meaning, and each
            // needs its own resource entry.
            get { return "StartUploading".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpModuleList-开始下载
        /// </summary>
        public static string StartDownloading
        {
            get { return "StartDownloading".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpModuleList-开始下载功能数据
        /// </summary>
        public static string StartDownloadFunction
        {
            // The progress texts that follow are fixed strings. Any counter or module name shown
            // with them has to be joined by the caller.
            get { return "StartDownloadFunction".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpModuleList-完成下载功能数据
        /// </summary>
        public static string FinishDownloadFunction
        {
            get { return "FinishDownloadFunction".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpModuleList-完成下载配置数据
        /// </summary>
        public static string FinishDownloadConfig
        {
            get { return "FinishDownloadConfig".GetStaticSource(); }
        }
        /// <summary>
        /// 弹窗\IOP-PopUpModuleList-开始上传模块功能数据
        /// </summary>
        public static string UploadModuleFunctionData
        {
            get { return "UploadModuleFunctionData".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpModuleList-开始上传模块基本信息
        /// </summary>
        public static string UploadModuleBasicInfo
        {
            get { return "UploadModuleBasicInfo".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpModuleList-开始上传模块配置数据
        /// </summary>
        public static string UploadModuleConfigData
        {
            get { return "UploadModuleConfigData".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpModuleList-开始上传模块过程数据
        /// </summary>
        public static string UploadModuleProcessData
        {
            get { return "UploadModuleProcessData".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpModuleList-下载模块功能数据
        /// </summary>
        public static string DownloadModuleFunctionData
        {
            get { return "DownloadModuleFunctionData".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpModuleList-下载模块配置数据
        /// </summary>
        public static string DownloadModuleConfigData
        {
            get { return "DownloadModuleConfigData".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpModuleList-下载完成
        /// </summary>
        public static string DownloadFinish
        {
            get { return "DownloadFinish".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpModuleList-上传完成
        /// </summary>
        public static string UploadFinish
        {
            // Missing entry yields "#UploadFinish#"; the getter does not track whether any upload
            // took place.
            get { return "UploadFinish".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpModuleList-开始上传
        /// </summary>
        public static string StartUpload
        {
            get { return "StartUpload".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpModuleList-搜寻设备
        /// </summary>
        public static string SearchDevice
        {
            get { return "SearchDevice".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpModuleList-无信息
        /// </summary>
        public static string NoInformation
        {
            get { return "NoInformation".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpModuleList-下载
        /// </summary>
        public static string Download
        {
            get { return "Download".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpModuleList-上传
        /// </summary>
        public static string Upload
        {
            get { return "Upload".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpModuleList-空槽位
        /// </summary>
        public static string SlotNoModule
        {
            // A fixed text for an empty slot; no slot contents are inspected here.
            get { return "SlotNoModule".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpModuleList-ID
        /// </summary>
        public static string AIOBoxBase_ID
        {
            // Kept separate from Submodule_ID, so changing this entry leaves the submodule label
            // untouched.
            get { return "AIOBoxBase_ID".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpModuleList-子模块选项中用得到的ID(因为模块选项也有ID所以要区分)
        /// </summary>
        public static string Submodule_ID
        {
            get { return "Submodule_ID".GetStaticSource(); }
        }

        #endregion

        #region 弹窗之IOP-PopUpMultiCategory
        /// <summary>
        /// 弹窗\IOP-PopUpMultiCategory-提示
        /// </summary>
        public static string Tips
        {
            get { return "Tips".GetStaticSource(); }
        }
        /// <summary>
        /// 弹窗\IOP-PopUpMultiCategory-要保存项目吗
        /// </summary>
        public static string AskSave
        {
            // A question text only; the answer and any saving are handled outside this getter.
            get { return "AskSave".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpMultiCategory-电源不足要执行的操作
        /// </summary>
        public static string InsufficientPowerSupplyDo
        {
            get { return "InsufficientPowerSupplyDo".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpMultiCategory-电源不足要执行的操作提示消息
        /// </summary>
        public static string InsufficientPowerSupplyMessage
        {
            get { return "InsufficientPowerSupplyMessage".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpMultiCategory-复制
        /// </summary>
        public static string Copy
        {
            // "Copy" and "Paste" are generic keys, so an identically keyed resource elsewhere in
            // application scope is what comes back.
            get { return "Copy".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpMultiCategory-粘贴
        /// </summary>
        public static string Paste
        {
            get { return "Paste".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpMultiCategory-耦合器不适用当前的操作
        /// </summary>
        public static string CouplerNotSupport
        {
            get { return "CouplerNotSupport".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpMultiCategory-模块不适用当前的操作
        /// </summary>
        public static string ModuleNotSupport
        {
            get { return "ModuleNotSupport".GetStaticSource(); }
        }
        /// <summary>
        /// 弹窗\IOP-PopUpMultiCategory-没有选择项目
        /// </summary>
        public static string NoProject
        {
            // NoProject, NoCommBoard, NoModule and NoSubmodule are four separate keys; each
            // missing one shows its own '#' marker.
            get { return "NoProject".GetStaticSource(); }
        }
        /// <summary>
        /// 弹窗\IOP-PopUpMultiCategory-没有选择通讯模块
        /// </summary>
        public static string NoCommBoard
        {
            get { return "NoCommBoard".GetStaticSource(); }
        }
        /// <summary>
        /// 弹窗\IOP-PopUpMultiCategory-没有选择模块
        /// </summary>
        public static string NoModule
        {
            get { return "NoModule".GetStaticSource(); }
        }
        /// <summary>
        /// 弹窗\IOP-PopUpMultiCategory-没有选择子模块
        /// </summary>
        public static string NoSubmodule
        {
            get { return "NoSubmodule".GetStaticSource(); }
        }
        /// <summary>
        /// 弹窗\IOP-PopUpMultiCategory-非管理员需请求他人进行权限授予
        /// </summary>
        public static string PleaseDoCopy
        {
            get { return "PleaseDoCopy".GetStaticSource(); }
        }
        /// <summary>
        /// 弹窗\IOP-PopUpMultiCategory-该容器无地址信息
        /// </summary>
        public static string NoAddressInfo
        {
            get { return "NoAddressInfo".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpMultiCategory-起始地址
        /// </summary>
        public static string StarAddress
        {
            // The property is spelled StarAddress and reads the key "StarAddress" exactly, so the
            // resources must use that spelling.
            get { return "StarAddress".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpMultiCategory-数据名称
        /// </summary>
        public static string DataName
        {
            get { return "DataName".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpMultiCategory-二进制
        /// </summary>
        public static string Bin
        {
            // "Bin" and "Hex" are very short keys, and any other string resource with the same key
            // in application scope is what this returns.
            get { return "Bin".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpMultiCategory-十六进制
        /// </summary>
        public static string Hex
        {
            get { return "Hex".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-Tools-地址导出-寄存器区域
        /// </summary>
        public static string RegisterArea
        {
            get { return "RegisterArea".GetStaticSource(); }
        }
        /// <summary>
        /// 弹窗\IOP-Tools-地址导出-保存地址映射
        /// </summary>
        public static string SaveMap
        {
            get { return "SaveMap".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpMultiCategory-确认要删除吗？
        /// </summary>
        public static string DoDelete
        {
            // A confirmation text only; nothing is deleted by reading it.
            get { return "DoDelete".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpMultiCategory-访问受限
        /// </summary>
        public static string AdminNeed
        {
            // Returns the message only; no rights are checked here.
            get { return "AdminNeed".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpMultiCategory-操作类型已变更
        /// </summary>
        public static string OperationChangeTo
        {
            get { return "OperationChangeTo".GetStaticSource(); }
        }

        /// <summary>
        /// 弹窗\IOP-PopUpMultiCategory-数据类型错误
        /// </summary>
        public static string DataTypeError
        {
            get { return "DataTypeError".GetStaticSource(); }
        }

        #endregion

        /// <summary>
        /// IOP-PopUpCategory-GSD-不支持的子模组
        /// </summary>
        public static string NotSupportSubmodule
        {
            // From here on the getters sit outside any region, which changes nothing about how
            // they resolve.
            get { return "NotSupportSubmodule".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-UpdateConfigView-请选择文件夹路径
        /// </summary>
        public static string PleaseSelectFolderPath
        {
            get { return "PleaseSelectFolderPath".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-UpdateConfigView-PleaseSelectFormat
        /// </summary>
        public static string PleaseSelectFormat
        {
            get { return "PleaseSelectFormat".GetStaticSource(); }
        }

        /// <summary>
        /// IOP-PopUpCategory-UpdateConfigView-PleaseSetFileName
        /// </summary>
        public static string PleaseSetFileName
        {
            get { return "PleaseSetFileName".GetStaticSource(); }
        }
        /// <summary>
        /// IOP-PopUpCategory-UpdateConfigView-AddressMapping 地址映射
        /// </summary>
        public static string Main_AddressMap
        {
            get { return "Main_AddressMap".GetStaticSource(); }
        }
        /// <summary>
        /// IOP-PopUpCategory-NoValidChars字符串中不含有文件名的非法字符
        /// </summary>
        public static string NoValidChars
        {
            // Returns the message only; no file-name characters are checked here.
            get { return "NoValidChars".GetStaticSource(); }
        }
        /// <summary>
        /// 登出
        /// </summary>
        public static string Logout
        {
            get { return "Logout".GetStaticSource(); }
        }
        /// <summary>
        /// 密码错误
        /// </summary>
        public static string PasswordError
        {
            // Text only; no password is compared here.
            get { return "PasswordError".GetStaticSource(); }
        }
        /// <summary>
        /// 提示-缺少电源模块
        /// </summary>
        public static string NeedPowerModule
        {
            get { return "NeedPowerModule".GetStaticSource(); }
        }
        /// <summary>
        /// 提示-电源模块不正确是否继续
        /// </summary>
        public static string NeedPowerModuleContinue
        {
            get { return "NeedPowerModuleContinue".GetStaticSource(); }
        }
        /// <summary>
        /// 主界面-右侧菜单
        /// </summary>
        public static string Up
        {
            // Up and Down are common short keys, so the same clash with other application
            // resources applies to them.
            get { return "Up".GetStaticSource(); }
        }
        /// <summary>
        /// 主界面-右侧菜单
        /// </summary>
        public static string Down
        {
            get { return "Down".GetStaticSource(); }
        }
        /// <summary>
        /// 弹窗-错误
        /// </summary>
        public static string FileExtensionError
        {
            get { return "FileExtensionError".GetStaticSource(); }
        }
        /// <summary>
        /// 弹窗-错误
        /// </summary>
        public static string XMLError
        {
            get { return "XMLError".GetStaticSource(); }
        }
        /// <summary>
        /// 提示-请保存工程
        /// </summary>
        public static string SaveTheProject
        {
            get { return "SaveTheProject".GetStaticSource(); }
        }
        /// <summary>
        /// 询问是否继续
        /// </summary>
        public static string WhetherToContinue
        {
            get { return "WhetherToContinue".GetStaticSource(); }
        }

        /// <summary>
        /// GSD-属性栏
        /// </summary>
        public static string Input
        {
            // Input and Output are generic keys; a missing one shows "#Input#" or "#Output#".
            get { return "Input".GetStaticSource(); }
        }

        /// <summary>
        /// GSD-属性栏
        /// </summary>
        public static string Output
        {
            get { return "Output".GetStaticSource(); }
        }

        /// <summary>
        /// GSD-属性栏 位偏移
        /// </summary>
        public static string BitOffset
        {
            get { return "BitOffset".GetStaticSource(); }
        }

        /// <summary>
        /// GSD-属性栏 字节数
        /// </summary>
        public static string NumberOfBytes
        {
            get { return "NumberOfBytes".GetStaticSource(); }
        }

        /// <summary>
        /// 提示GSD解析错误
        /// </summary>
        public static string GSDError
        {
            get { return "GSDError".GetStaticSource(); }
        }

        /// <summary>
        /// GSD CANOpen模块不支持TCP/IP配置
        /// </summary>
        public static string NotSupportTCPConfig
        {
            get { return "NotSupportTCPConfig".GetStaticSource(); }
        }

        /// <summary>
        /// IO-Config-GSD 属性栏  索引
        /// </summary>
        public static string Index
        {
            // Index and Subindex are separate keys, so a dictionary missing one still shows the
            // other correctly.
            get { return "Index".GetStaticSource(); }
        }

        /// <summary>
        /// IO-Config-GSD 属性栏  子索引
        /// </summary>
        public static string Subindex
        {
            get { return "Subindex".GetStaticSource(); }
        }

        /// <summary>
        /// IO-Config-GSD 导出前提示 请先导出EDS文件
        /// </summary>
        public static string ExportEDS
        {
            get { return "ExportEDS".GetStaticSource(); }
        }

        /// <summary>
        /// IO-Config-GSD 导出EDS提示 用于的文件路径不存在
        /// </summary>
        public static string PathNotExist
        {
            get { return "PathNotExist".GetStaticSource(); }
        }

        /// <summary>
        /// IO-Config-GSD 导出EDS提示 
        /// </summary>
        public static string EDSFileNotExist
        {
            // EDSFileNotExist and EDSFileNotExistTxt share a summary but are separate keys, so
            // each needs its own entry.
            get { return "EDSFileNotExist".GetStaticSource(); }
        }
        /// <summary>
        /// IO-Config-GSD 导出EDS提示 
        /// </summary>
        public static string EDSFileNotExistTxt
        {
            get { return "EDSFileNotExistTxt".GetStaticSource(); }
        }

        /// <summary>
        /// IO-Config-GSD 导出文档按钮
        /// </summary>
        public static string ExportDocument
        {
            get { return "ExportDocument".GetStaticSource(); }
        }

        /// <summary>
        /// 文档生成界面-上方标题
        /// </summary>
        public static string DocumentInfo
        {
            get { return "DocumentInfo".GetStaticSource(); }
        }
        /// <summary>
        /// 文档生成界面-项目查询
        /// </summary>
        public static string ProjectInquiry
        {
            get { return "ProjectInquiry".GetStaticSource(); }
        }
        /// <summary>
        /// 文档生成界面-左侧菜单目录
        /// </summary>
        public static string Inquiry
        {
            // A missing entry shows "#Inquiry#", distinct from the "ProjectInquiry" key read just
            // above.
            get { return "Inquiry".GetStaticSource(); }
        }
        /// <summary>
        /// 文档生成界面-左侧菜单-参数
        /// </summary>
        public static string Parameters
        {
            get { return "Parameters".GetStaticSource(); }
        }
        /// <summary>
        /// 文档生成界面-左侧菜单-图片浏览
        /// </summary>
        public static string ImageView
        {
            get { return "ImageView".GetStaticSource(); }
        }
        /// <summary>
        /// 文档生成界面-右侧栏目名称-节点总览
        /// </summary>
        public static string NodeOverview
        {
            get { return "NodeOverview".GetStaticSource(); }
        }
        /// <summary>
        /// 文档生成界面-右侧栏目名称-项目总览
        /// </summary>
        public static string ProjectOverview
        {
            get { return "ProjectOverview".GetStaticSource(); }
        }
        /// <summary>
        /// 文档生成界面-适配器名称
        /// </summary>
        public static string Adapter
        {
            get { return "Adapter".GetStaticSource(); }
        }
        /// <summary>
        /// 文档生成界面-子模块名称
        /// </summary>
        public static string Submodule
        {
            get { return "Submodule".GetStaticSource(); }
        }
        /// <summary>
        /// 文档生成界面-模块名称
        /// </summary>
        public static string Module
        {
            // Adapter, Submodule and Module read three keys that differ only in wording.
            get { return "Module".GetStaticSource(); }
        }
        /// <summary>
        /// 文档生成界面-订货号
        /// </summary>
        public static string OrderNumber
        {
            get { return "OrderNumber".GetStaticSource(); }
        }
        /// <summary>
        /// 文档生成界面-插槽
        /// </summary>
        public static string Slot
        {
            get { return "Slot".GetStaticSource(); }
        }
        /// <summary>
        /// 文档生成界面-新项目名称
        /// </summary>
        public static string NewProjectName
        {
            get { return "NewProjectName".GetStaticSource(); }
        }
        /// <summary>
        /// 文档生成界面-冒号
        /// </summary>
        public static string Colon
        {
            // The key is the single character ":", so the resources need an entry under that key.
            // Without it the text becomes "#:#", three characters where a colon was expected.
            get { return ":".GetStaticSource(); }
        }
        /// <summary>
        /// 文档生成界面-序号
        /// </summary>
        public static string Number
        {
            get { return "Number".GetStaticSource(); }
        }
        /// <summary>
        /// 文档生成界面-数量
        /// </summary>
        public static string Quantity
        {
            get { return "Quantity".GetStaticSource(); }
        }

        /// <summary>
        /// 文档生成界面-从机名称：
        /// </summary>
        public static string NodeName
        {
            get { return "NodeName".GetStaticSource(); }
        }
        /// <summary>
        /// 文档生成界面-参数组
        /// </summary>
        public static string ParameterGroup
        {
            get { return "ParameterGroup".GetStaticSource(); }
        }
        /// <summary>
        /// 文档生成界面-参数
        /// </summary>
        public static string Parameter
        {
            get { return "Parameter".GetStaticSource(); }
        }
        /// <summary>
        /// 文档生成界面-值
        /// </summary>
        public static string Value
        {
            get { return "Value".GetStaticSource(); }
        }
        /// <summary>
        /// 文档生成界面-连接器类型
        /// </summary>
        public static string Protocol
        {
            get { return "Protocol".GetStaticSource(); }
        }
        /// <summary>
        /// 文档生成界面-0xxxx配置
        /// </summary>
        public static string _0xxxx
        {
            // C# identifiers cannot start with a digit, hence the leading underscore. The key
            // looked up is "0xxxx" without it, and the same holds for the next three getters.
            get { return "0xxxx".GetStaticSource(); }
        }
        /// <summary>
        /// 文档生成界面-1xxxx配置
        /// </summary>
        public static string _1xxxx
        {
            get { return "1xxxx".GetStaticSource(); }
        }
        /// <summary>
        /// 文档生成界面-3xxxx配置
        /// </summary>
        public static string _3xxxx
        {
            get { return "3xxxx".GetStaticSource(); }
        }
        /// <summary>
        /// 文档生成界面-4xxxx配置
        /// </summary>
        public static string _4xxxx
        {
            get { return "4xxxx".GetStaticSource(); }
        }
        /// <summary>
        /// 文档生成界面-结尾
        /// </summary>
        public static string DecomentEnd
        {
            // Reads the key "DecomentEnd" in exactly that spelling.
            get { return "DecomentEnd".GetStaticSource(); }
        }
        /// <summary>
        /// 文档生成界面-停止下载
        /// </summary>
        public static string DownloadStopped
        {
            // Placed among the document-screen texts but reads its own key; no download state is
            // involved.
            get { return "DownloadStopped".GetStaticSource(); }
        }
        /// <summary>
        /// 提示信息子槽里包含不支持的子模块
        /// </summary>
        public static string Subslot_CantMoveTo
        {
            get { return "Subslot_CantMoveTo".GetStaticSource(); }
        }
        /// <summary>
        /// 提示信息子槽里包含不支持的模块
        /// </summary>
        public static string Slot_CantMoveTo
        {
            // Subslot_CantMoveTo and Slot_CantMoveTo only return text; no check of slot or subslot
            // compatibility happens here.
            get { return "Slot_CantMoveTo".GetStaticSource(); }
        }
        /// <summary>
        /// 提示信息槽 支持模块
        /// </summary>
        public static string SupportedSlots
        {
            get { return "SupportedSlots".GetStaticSource(); }
        }
        /// <summary>
        /// 提示信息子槽 支持子模块
        /// </summary>
        public static string SupportedSubslots
        {
            get { return "SupportedSubslots".GetStaticSource(); }
        }

        #region 通讯之BoxPconn

        /// <summary>
        /// BoxPconn-Ping失败
        /// </summary>
        public static string PingFail
        {
            // One slot, {0}, in the fallback for the device being pinged. Formatting it with a
            // host name puts that name where the braces are.
            get { return "PingFail".GetStaticSource("无法Ping通设备{0}"); }
        }

        /// <summary>
        /// BoxPconn-连接失败
        /// </summary>
        public static string ConnectionFail
        {
            // Same single-slot shape as PingFail, with its own key and fallback.
            get { return "ConnectionFail".GetStaticSource("连接设备{0}失败"); }
        }

        /// <summary>
        /// BoxPconn-读取数据超时
        /// </summary>
        public static string ReadDataTimeOut
        {
            get { return "ReadDataTimeOut".GetStaticSource(); }
        }

        /// <summary>
        /// BoxPconn-负载长度不匹配
        /// </summary>
        public static string LoadLengthNotMatch
        {
            // Two slots, required then actual. Formatting with 8 and 6 gives a message saying 8
            // bytes were required and 6 arrived.
            get { return "LoadLengthNotMatch".GetStaticSource("负载数据长度不匹配！需求{0}字节，实际{1}字节"); }
        }

        /// <summary>
        /// BoxPconn-插槽号不匹配
        /// </summary>
        public static string SlotNumNotMatch
        {
            get { return "SlotNumNotMatch".GetStaticSource("插槽号不匹配！需求{0}，实际{1}"); }
        }

        /// <summary>
        /// BoxPconn-子插槽号不匹配
        /// </summary>
        public static string SubSlotNumNotMatch
        {
            // Keeps the required-then-actual order of LoadLengthNotMatch, as do the neighbouring
            // slot and ID messages; a translation should keep the same order.
            get { return "SubSlotNumNotMatch".GetStaticSource("子插槽号不匹配！需求{0}，实际{1}"); }
        }

        /// <summary>
        /// BoxPconn-子模块ID不匹配
        /// </summary>
        public static string SubModuleIDNotMatch
        {
            get { return "SubModuleIDNotMatch".GetStaticSource("子模块ID不匹配！需求{0}，实际{1}"); }
        }

        /// <summary>
        /// BoxPconn-应用层错误码
        /// </summary>
        public static string ApplicationLayerErrorCode
        {
            // No fallback and no placeholder in this call, so a missing entry shows
            // "#ApplicationLayerErrorCode#".
            get { return "ApplicationLayerErrorCode".GetStaticSource(); }
        }

        /// <summary>
        /// BoxPconn-应用层命令不一致
        /// </summary>
        public static string ApplicationLayerCMDInconsistent
        {
            // "0x" is literal text before each slot, so the values should be hex digits without
            // their own prefix. Formatting with "1A" and "2B" shows 0x1A and 0x2B, while passing
            // "0x1A" would show 0x0x1A.
            get { return "ApplicationLayerCMDInconsistent".GetStaticSource("应用层命令不一致！需求0x{0}，实际0x{1}"); }
        }

        /// <summary>
        /// BoxPconn-应用负载层错误码
        /// </summary>
        public static string ApplicationLoadLayerErrorCode
        {
            get { return "ApplicationLoadLayerErrorCode".GetStaticSource(); }
        }

        /// <summary>
        /// BoxPconn-模块功能错误
        /// </summary>
        public static string ModuleFunctionError
        {
            get { return "ModuleFunctionError".GetStaticSource(); }
        }

        /// <summary>
        /// BoxPconn-子模块功能错误
        /// </summary>
        public static string SubModuleFunctionError
        {
            get { return "SubModuleFunctionError".GetStaticSource(); }
        }

        /// <summary>
        /// BoxPconn-模块报警码
        /// </summary>
        public static string ModuleAlarmCode
        {
            get { return "ModuleAlarmCode".GetStaticSource(); }
        }

        /// <summary>
        /// BoxPconn-透传负载层长度不足
        /// </summary>
        public static string PassthroughLoadLayerLengthLow
        {
            // Unlike the other length messages, the actual length comes first in {0} and the
            // minimum second in {1}. Formatting with 3 and 5 says 3 bytes actual, at least 5.
            get { return "PassthroughLoadLayerLengthLow".GetStaticSource("透传负载层长度不足！实际{0}字节，至少{1}字节"); }
        }

        /// <summary>
        /// BoxPconn-透传负载长度不匹配
        /// </summary>
        public static string PassthroughLoadLengthNotMatch
        {
            // Returns to the required-then-actual order of LoadLengthNotMatch.
            get { return "PassthroughLoadLengthNotMatch".GetStaticSource("透传负载长度不匹配！需求{0}字节，实际{1}字节"); }
        }

        /// <summary>
        /// BoxPconn-透传数据层错误码
        /// </summary>
        public static string PassthroughDataLayerErrorCode
        {
            get { return "PassthroughDataLayerErrorCode".GetStaticSource(); }
        }

        /// <summary>
        /// BoxPconn-透传数据层命令不一致
        /// </summary>
        public static string PassthroughDataLayerCMDInconsistent
        {
            // Has the same literal 0x prefix before each slot as ApplicationLayerCMDInconsistent.
            get { return "PassthroughDataLayerCMDInconsistent".GetStaticSource("透传数据层命令不一致！需求0x{0}，实际0x{1}"); }
        }

        /// <summary>
        /// BoxPconn-开始写入功能数据
        /// </summary>
        public static string WriteFunctionDataStart
        {
            get { return "WriteFunctionDataStart".GetStaticSource(); }
        }

        /// <summary>
        /// BoxPconn-写入功能数据
        /// </summary>
        public static string WriteFunctionData
        {
            // Start, each write and finish of function data use three separate keys, so all three
            // must exist for the sequence to read fully.
            get { return "WriteFunctionData".GetStaticSource(); }
        }

        /// <summary>
        /// BoxPconn-结束写入功能数据
        /// </summary>
        public static string WriteFunctionDataFinish
        {
            get { return "WriteFunctionDataFinish".GetStaticSource(); }
        }

        /// <summary>
        /// BoxPconn-读取过程数据
        /// </summary>
        public static string ReadProcessData
        {
            get { return "ReadProcessData".GetStaticSource(); }
        }

        /// <summary>
        /// BoxPconn-读取输出数据A
        /// </summary>
        public static string ReadProcessDataA
        {
            // Reads the key "ReadProcessDataA" exactly, separate from "ReadProcessData" above.
            get { return "ReadProcessDataA".GetStaticSource(); }
        }

        /// <summary>
        /// BoxPconn-写入过程数据
        /// </summary>
        public static string WriteProcessData
        {
            get { return "WriteProcessData".GetStaticSource(); }
        }

        /// <summary>
        /// BoxPconn-模块复位
        /// </summary>
        public static string Reset
        {
            // "Reset" is a generic key, so another string resource with that key in application
            // scope is what this returns.
            get { return "Reset".GetStaticSource(); }
        }
        #endregion
    }
}
