/*
 * Maps channel diagnostic error types from a GSDML file to their primary-language text, so an
 * error code can be turned into a message. Without a file the map stays empty, and every lookup
 * returns the caller's default text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace GSDPro
{
    /// <summary>
    /// GSDML 设备描述：通道诊断的错误类型和它在主语言里的文本
    /// </summary>
    public class ISO15745Profile
    {
        private readonly Dictionary<UInt32, String> _errorTexts = new Dictionary<UInt32, String>();

        /// <summary>
        /// 空的设备描述
        /// </summary>
        public ISO15745Profile()
        {
        }

        /// <summary>
        /// 载入 GSDML 文件
        /// </summary>
        /// <param name="path">GSDML 文件路径</param>
        public ISO15745Profile(String path)
        {
            XElement root = XDocument.Load(path).Root;
            // The namespace comes from the root element, so element lookups match whatever
            // namespace the file declares.
            XNamespace ns = root.Name.Namespace;
            // ToDictionary throws if two texts share a TextId.
            Dictionary<String, String> texts = root.Descendants(ns + "ExternalTextList").Elements(ns + "PrimaryLanguage").Elements(ns + "Text")
                .ToDictionary(t => (String)t.Attribute("TextId"), t => (String)t.Attribute("Value"));
            foreach (XElement item in root.Descendants(ns + "ChannelDiagItem"))
            {
                String text;
                // Items whose TextId has no text are skipped; a repeated ErrorType keeps the last
                // text.
                if (texts.TryGetValue((String)item.Element(ns + "Name").Attribute("TextId"), out text))
                {
                    this._errorTexts[UInt32.Parse((String)item.Attribute("ErrorType"))] = text;
                }
            }
        }

        /// <summary>
        /// 按错误类型取错误文本，没有时返回默认文本
        /// </summary>
        public String GetErrorTextByErrorTypeUInt(UInt32 errorType, String defaultText)
        {
            String text;
            return this._errorTexts.TryGetValue(errorType, out text) ? text : defaultText;
        }
    }
}
