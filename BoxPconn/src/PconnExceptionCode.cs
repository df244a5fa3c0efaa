using BoxPconn.COM;
using LanguageSetting;
using System.ComponentModel;

namespace BoxPconn
{
    #region PCONM UP层接口参数
    #region PconnExceptionCode
    /// <summary>
    /// P-CONN 异常代码
    /// </summary>
    public enum PconnExceptionCode : uint
    {
        /// <summary>
        /// 无错误
        /// </summary>
        [Description("None error")]
        ErrNone = 0x00,

        //////////////////////////// 根据MODULE定义补充下列错误信息
        /// <summary>
        ///  配置参数设置成功
        /// </summary>
        [Description("配置参数设置成功")]
        ErrConfigSucceed = 1,
        /// <summary>
        ///  配置参数设置失败
        /// </summary>
        [Description("配置参数设置失败")]
        ErrConfigFail = 0xE1,
        /// <summary>
        ///  配置端格式失败
        /// </summary>
        [Description("配置端格式失败")]
        ErrSetFormat = 0xE2,

        /// <summary>
        /// 模块收到主板的数据长度错误
        /// </summary>
        [Description("模块收到主板的 数据长度出错")]
        ErrLen = 0xF1,

        /// <summary>
        /// 模块收到主板的命令错误
        /// </summary>
        [Description("模块收到主板的命令错误")]
        ErrCmd = 0xF2, 
        
        /// <summary>
        /// 模块收到主板的校验错误
        /// </summary>
        [Description("模块收到主板的数据校验错误")]
        ErrVerify = 0xF3,

        /// <summary>
        /// 传输层数据包长度与规定不符
        /// </summary>
        [Description("P传输层数据长度错误")]
        ErrTransportPkgLen = 0x20,
        /// <summary>
        /// 传输层CRC校验错误
        /// </summary>
        [Description("传输层CRC错误")]
        ErrTransportCrc = 0x21,

        /// <summary>
        /// 应用层数据包总长度不匹配
        /// </summary>
        [Description("应用层数据长度不匹配")]
        ErrAppPkgLen = 0x40,
        /// <summary>
        /// 请求指令中，插槽号超出最大槽位数错误
        /// </summary>
        [Description("上位机发送请求指令中，插槽号超过最大槽位数")]
        ErrAppSlotMaxErr = 0x41,
        /// <summary>
        /// 请求指令中，模块ID号与插槽实际的ID号不匹配错误
        /// </summary>
        [Description("上位机发送的请求指令中，插槽的模块ID号与实际ID号不匹配")]
        ErrAppModuleId = 0x42,
        /// <summary>
        /// 下发的模块配置参数总长度与实际长度不匹配错误
        /// </summary>
        [Description("上位机配置模块参数时，下发的模块配置参数长度不匹配")]
        ErrAppPrmLen = 0x43,
        /// <summary>
        /// 下发的输出数据长度与模块的实际输出状态数据长度不匹配错误
        /// </summary>
        [Description("在线写入过程数据时，下发的输出数据长度与模块的实际长度不匹配")]
        ErrAppProcessLen = 0x44,
        /// <summary>
        /// 搜索指令应用层数据区长度不匹配
        /// </summary>
        [Description("上位机搜索指令，应用层数据区长度不匹配")]
        ErrAppSearchPayloadLen = 0x45,
        /// <summary>
        /// 读参数指令应用层数据区长度不匹配
        /// </summary>
        [Description("上位机读参数指令，应用层数据区长度不匹配")]
        ErrAppReadPrmPayloadLen = 0x46,
        /// <summary>
        /// 写参数指令应用层数据区长度不匹配
        /// </summary>
        [Description("上位机写参数指令，应用层数据区长度不匹配")]
        ErrAppWritePrmPayloadLen = 0x47,
        /// <summary>
        /// 读数据指令应用层数据区长度不匹配
        /// </summary>
        [Description("上位机读数据指令，应用层数据区长度不匹配")]
        ErrAppReadProPayloadLen = 0x48,
        /// <summary>
        /// 写数据指令应用层数据区长度不匹配
        /// </summary>
        [Description("上位机写数据指令，应用层数据区长度不匹配")]
        ErrAppWriteProPayloadLen = 0x49,
        /// <summary>
        /// 模块复位指令应用层数据区长度不匹配
        /// </summary>
        [Description("上位机复位指令，应用层数据区长度不匹配")]
        ErrAppRestartPayloadLen = 0x4A,
        /// <summary>
        /// 计算地址时，映射地址超过适配器的过程数据最大范围这种现象从理论上来说不应该出现
        /// </summary>
        [Description("计算地址时，映射地址超过适配器的过程数据最大范围")]
        ErrAppOverMaxProLen = 0x60,

        /// <summary>
        /// 未知错误
        /// </summary>
        [Description("未知错误")]
        ErrUnknow = 0xFF,


    }
    #endregion
    #endregion


}
