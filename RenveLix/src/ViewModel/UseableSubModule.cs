/*
 * Holds one submodule as a node view model, fixing its type, ID, allowed slots and confirmation
 * flag at construction while exposing settable category and description text.
 */
using LanguageSetting;
using System.Windows.Controls;

namespace RenveLix.ViewModel
{
    public class UseableSubModule : BaseNodeViewModel
    {
        private readonly string moduleType;
        private readonly string moduleID;
        private readonly string allowedInSlots;
        private readonly int powerConsumption;
        private readonly bool configConfirm;

        /// <summary>
        /// The type string serves as both the displayed node name and ModuleType.
        /// </summary>
        public UseableSubModule(string type, string moduleID, string allowedInSlots, string description, bool configConfirm)
        {
            this.Icon = "Assets/submodule-small.png";
            this.moduleID = moduleID;
            this.NodeName = type;
            moduleType = type;
            // Description appends a localized supported-subslots label and the slot list as
            // rendered by the string helper, then a trailing newline, whereas ToolTip keeps only
            // the raw description.
            this.Description = description + "\n" + AIOStringInfo.SupportedSubslots + AIOStringInfo.Colon + RenveLix.Tools.StringHelper.SlotValidView_Sub(allowedInSlots) + "\n";
            ToolTip = description;
            FontSize = 13;
            this.allowedInSlots = allowedInSlots;
            this.configConfirm = configConfirm;
        }

        public string ModuleID
        {
            get { return moduleID; }
        }

        private string _CategoryRef;

        public string CategoryRef
        {
            get { return _CategoryRef; }
            set { _CategoryRef = value; }
        }

        private string _description;

        /// <summary>
        /// Setting this replaces the text built in the constructor, including the supported-slot
        /// line.
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public string ModuleType
        {
            get { return moduleType; }
        }

        public string AllowedInSlots
        {
            get { return allowedInSlots; }
        }

        public bool ConfigConfirm
        {
            get { return configConfirm; }
        }
    }
}
