/*
 * Data classes that XmlSerializer maps onto a device description. ApplicationProcess holds the
 * lists of access points, modules, submodules, value ranges and categories plus an external text
 * list, and XmlArrayItem names the items of each list. The XmlType attributes place the shown
 * types in one shared XML namespace, so only elements in that namespace are matched. Most members
 * are plain properties backed by fields. The one computed member,
 * DeviceAccessPointItem.SubModuleID, turns the hexadecimal ident number of the first virtual
 * submodule into a uint. The serializer creates a list only when its element appears, so any list
 * can be null after loading.
 */
namespace RenveLix.GSDModel
{
    /// <summary>
    /// 描述GSD中的模块列表
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.profibus.com/GSDML/2003/11/DeviceProfile")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ApplicationProcess {
    
        /// <summary>
        /// 描述设备中所有的设备接口数据
        /// </summary>
        private System.Collections.Generic.List<DeviceAccessPointItem> deviceAccessPointListField;

        /// <summary>
        /// XmlSerializer reads and writes the public property, so the element is named
        /// SubmoduleList whatever this field is called.
        /// </summary>
        private System.Collections.Generic.List<SubmoduleItem> submoduleItemListField;

        /// <summary>
        /// 描述设备中的模块信息
        /// </summary>
        private System.Collections.Generic.List<ModuleItem> moduleListField;

        /// <summary>
        /// 描述最小最大值数据
        /// </summary>
        private System.Collections.Generic.List<ValueItem> valueListField;

        /// <summary>
        /// 描述设备种类
        /// </summary>
        private System.Collections.Generic.List<CategoryItem> categoryListField;

        /// <summary>
        /// 各文本的id和索引
        /// </summary>
        private ExternalTextList externalTextListField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("SubmoduleItem", IsNullable=false)]
        public System.Collections.Generic.List<SubmoduleItem> SubmoduleList {
            // A SubmoduleList element with SubmoduleItem children fills this list. If the element
            // is absent, the getter returns null rather than an empty list.
            get {
                return this.submoduleItemListField;
            }
            set {
                this.submoduleItemListField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("DeviceAccessPointItem", IsNullable=false)]
        public System.Collections.Generic.List<DeviceAccessPointItem> DeviceAccessPointList {
            // Filled from DeviceAccessPointItem children. Code that walks the list has to allow
            // for null when the element is missing.
            get {
                return this.deviceAccessPointListField;
            }
            set {
                this.deviceAccessPointListField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ModuleItem", IsNullable=false)]
        public System.Collections.Generic.List<ModuleItem> ModuleList {
            get {
                return this.moduleListField;
            }
            set {
                this.moduleListField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("ValueItem", IsNullable=false)]
        public System.Collections.Generic.List<ValueItem> ValueList {
            get {
                return this.valueListField;
            }
            set {
                this.valueListField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("CategoryItem", IsNullable=false)]
        public System.Collections.Generic.List<CategoryItem> CategoryList {
            get {
                return this.categoryListField;
            }
            set {
                this.categoryListField = value;
            }
        }
        
        /// <remarks/>
        public ExternalTextList ExternalTextList {
            // Has no XML attribute, so it maps to a single child element named ExternalTextList
            // rather than to a list of items.
            get {
                return this.externalTextListField;
            }
            set {
                this.externalTextListField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.profibus.com/GSDML/2003/11/DeviceProfile")]
    public class BitDataItemT : ExternalTextRefT {

        /// <summary>
        /// A byte holds 0–255, so a BitOffset attribute outside that range fails deserialization
        /// instead of being clipped.
        /// </summary>
        private byte bitOffsetField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte BitOffset {
            get {
                return this.bitOffsetField;
            }
            set {
                this.bitOffsetField = value;
            }
        }
    }

    /// <summary>
    /// 描述设备种类
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.profibus.com/GSDML/2003/11/DeviceProfile")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class CategoryItem : ExternalTextRefT {

        /// <summary>
        /// The ID is kept as plain text; its format is not checked here.
        /// </summary>
        private string idField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.profibus.com/GSDML/2003/11/DeviceProfile")]
    public class DataItemT : ExternalTextRefT {

        private string dataTypeField;

        private bool useAsBitsField;

        private bool inBitField;

        /// <summary>
        /// Backs Subordinate; if the attribute is absent, the value stays false.
        /// </summary>
        private bool subordinate;

        /// <summary>
        /// XmlElement without a wrapper means each BitDataItem child directly under the data item
        /// becomes one entry, in document order.
        /// </summary>
        private System.Collections.Generic.List<BitDataItemT> bitDataItemField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("BitDataItem", typeof(BitDataItemT))]
        public System.Collections.Generic.List<BitDataItemT> BitDataItem {
            get {
                return this.bitDataItemField;
            }
            set {
                this.bitDataItemField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Number {
            // Starts at 1 through the initializer below, so XML without a Number attribute leaves
            // 1 here, not 0.
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DataType {
            get {
                return this.dataTypeField;
            }
            set {
                this.dataTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool InBit {
            // A boolean attribute accepts "true", "false", "1" or "0"; if the attribute is absent,
            // the value stays false.
            get {
                return this.inBitField;
            }
            set {
                this.inBitField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool UseAsBits {
            get {
                return this.useAsBitsField;
            }
            set {
                this.useAsBitsField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool Subordinate {
            get {
                return this.subordinate;
            }
            set {
                this.subordinate = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort Length {
            // A ushort with a default of 1 from its initializer, so 0 appears only if the XML
            // states it.
            get {
                return this.length;
            }
            set {
                this.length = value;
            }
        }

        /// <summary>
        /// Field initializers run before the serializer sets attributes, so these defaults apply
        /// exactly when the attribute is missing.
        /// </summary>
        private int numberField = 1;

        private ushort length = 1;
    }

    /// <summary>
    /// 描述设备中所有的设备接口数据
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.profibus.com/GSDML/2003/11/DeviceProfile")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DeviceAccessPointItem {

        /// <summary>
        /// 模块信息
        /// </summary>
        private ModuleInfo moduleInfoField;
        
        /// <summary>
        /// 允许进行插拔的设备
        /// </summary>
        private System.Collections.Generic.List<UseableModuleItemRef> useableModulesField;

        /// <summary>
        /// 进行虚拟子模块的申明
        /// </summary>
        private System.Collections.Generic.List<VirtualSubmoduleItem> virtualSubmoduleListField;

        /// <summary>
        /// GSD的无插拔模块标识
        /// </summary>
        private string moduleIdentNumberField;

        /// <summary>
        /// 最小设备参数传输时间
        /// </summary>
        private ushort minDeviceIntervalField;

        /// <summary>
        /// 模块版本号
        /// </summary>
        private string device_VersionField;

        /// <summary>
        /// 不允许被插拔的直接设备接口序列
        /// </summary>
        private string physicalSlots;

        /// <summary>
        /// 收集GSD中拔插模块的子模块标识码GSD设备的子模块ID
        /// </summary>
        public uint SubModuleID
        {
            // Read-only and computed on each read, so XmlSerializer neither reads nor writes it.
            // It parses the first virtual submodule's SubmoduleIdentNumber as base 16, so
            // "00000101" gives 257, and a leading "0x" is accepted. A null or empty list gives 0,
            // which looks the same as a real zero. Non-hex text throws FormatException, and a
            // value over 32 bits throws OverflowException.
            get
            {
                if (VirtualSubmoduleList != null)
                {
                    // Only index 0 is used, so any further virtual submodules never affect the
                    // result.
                    if (VirtualSubmoduleList.Count > 0)
                        return System.Convert.ToUInt32(VirtualSubmoduleList[0].SubmoduleIdentNumber, 16);
                    return 0;
                }
                else
                    return 0;
            }
        }

        /// <summary>
        /// 模块信息
        /// </summary>
        public ModuleInfo ModuleInfo {
            get {
                return this.moduleInfoField;
            }
            set {
                this.moduleInfoField = value;
            }
        }
        
        /// <summary>
        /// 允许进行插拔的设备
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("ModuleItemRef", IsNullable=false)]
        public System.Collections.Generic.List<UseableModuleItemRef> UseableModules {
            // Items appear in the XML as ModuleItemRef elements but deserialize into
            // UseableModuleItemRef objects; the element name, not the class name, has to match.
            get {
                return this.useableModulesField;
            }
            set {
                this.useableModulesField = value;
            }
        }

        /// <summary>
        /// 进行虚拟子模块的申明
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("VirtualSubmoduleItem", IsNullable=false)]
        public System.Collections.Generic.List<VirtualSubmoduleItem> VirtualSubmoduleList {
            get {
                return this.virtualSubmoduleListField;
            }
            set {
                this.virtualSubmoduleListField = value;
            }
        }
        
        /// <summary>
        /// GSD的无插拔模块标识
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ModuleIdentNumber {
            // Kept as raw text; unlike SubModuleID, nothing here converts it to a number.
            get {
                return this.moduleIdentNumberField;
            }
            set {
                this.moduleIdentNumberField = value;
            }
        }
        
        /// <summary>
        /// 最小设备参数传输时间
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort MinDeviceInterval {
            get {
                // A ushort, so values 0–65535 deserialize.
                return this.minDeviceIntervalField;
            }
            set {
                this.minDeviceIntervalField = value;
            }
        }
        
        /// <summary>
        /// 模块版本号
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Device_Version {
            // Stored as the attribute text; no version comparison happens in this class.
            get {
                return this.device_VersionField;
            }
            set {
                this.device_VersionField = value;
            }
        }
        
        /// <summary>
        /// 不允许被插拔的直接设备接口序列
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PhysicalSlots {
            // Stored exactly as written in the attribute; any slot numbers inside it are not split
            // or validated here.
            get {
                return this.physicalSlots;
            }
            set {
                this.physicalSlots = value;
            }
        }
    }

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.profibus.com/GSDML/2003/11/DeviceProfile")]
    public class UseableModuleItemRef
    {
        /// <summary>
        /// 该结合型模块连接器可用的插槽号
        /// </summary>
        private string allowedInSlotsField;

        /// <summary>
        /// 所支持的模块标识
        /// </summary>
        private string moduleItemTargetField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AllowedInSlots {
            // Raw attribute text as well; it is not parsed into slot numbers here.
            get {
                return this.allowedInSlotsField;
            }
            set {
                this.allowedInSlotsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ModuleItemTarget {
            // A plain string; nothing here checks that it names a module in the module list.
            get {
                return this.moduleItemTargetField;
            }
            set {
                this.moduleItemTargetField = value;
            }
        }
    }
}
