/*
 * Represents an icon element whose BUILTIN attribute names the icon, and a missing value reads as
 * "blank". Setting the icon notifies the map held in the shared ParentMap field, which marks that
 * map dirty and raises NodeIconChanged. ToXml writes nothing for a blank icon, so icons without a
 * real name are dropped on save.
 */
using System.Xml;

namespace PocketFreemind
{
    /// <summary>
    /// Represents a mind map icon.
    /// </summary>
    /// <remarks>
    /// <para>Example mind map icon:</para>
    /// <code>
    /// <![CDATA[<icon BUILTIN="idea"/>]]>
    /// </code>
    /// </remarks>
    public class MindMapIcon : MindMapItemBase
    {
        public MindMapIcon(MindMapIcon sourceIcon)
        {
            this.SetAttribute("BUILTIN", sourceIcon.Icon);
        }

        public MindMapIcon()
        {
        }


        #region Properties
        public string Icon
        {
            get
            {
                string val = GetAttribute("BUILTIN");
                return (val != "") ? val : "blank";
            }
            set
            {
                SetAttribute("BUILTIN", value);
                if (ParentMap != null)
                {
                    ParentMap.PerformNodeIconChanged();
                }
            }
        }
        protected override string LocalName
        {
            get
            {
                return "icon";
            }
        }
        #endregion

        #region Methods
        public override void ToXml(XmlWriter xmlWriter)
        {
            // This also covers an attribute explicitly set to blank, and a copy made from a blank
            // icon.
            if (this.Icon == "blank")
            {
                return;
            }
            base.ToXml(xmlWriter);
        }
        #endregion
    }
}
