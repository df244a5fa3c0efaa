namespace GSDPro
{
    /// <summary>
    /// 公共数据
    /// </summary>
    public static class PubFile
    {
        /// <summary>
        /// 当前使用的设备描述，调用者载入之前是空的设备描述
        /// </summary>
        public static ISO15745Profile _iSo15745Profile = new ISO15745Profile();
    }
}
