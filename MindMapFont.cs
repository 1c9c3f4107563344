namespace PocketFreemind
{
    /// <summary>
    /// Represents a mind map font.
    /// </summary>
    /// <remarks>
    /// <para>Example mind map font:</para>
    /// <code>
    /// <![CDATA[<font NAME="SansSerif" SIZE="12" ITALIC="true" BOLD="true"/>]]>
    /// </code>
    /// </remarks>
    public class MindMapFont : MindMapItemBase
    {
        /// <summary>
        /// Only the bold flag is copied; name and size are always reset to SansSerif 12.
        /// </summary>
        public MindMapFont(MindMapFont sourceFont)
        {
            this.SetAttribute("BOLD", (sourceFont.bold) ? "true" : "false");
            this.SetAttribute("NAME", "SansSerif");
            this.SetAttribute("SIZE","12");
        }

        public MindMapFont()
        {
            this.SetAttribute("BOLD", "false");
            this.SetAttribute("NAME", "SansSerif");
            this.SetAttribute("SIZE","12");
        }


        #region Properties
        protected override string LocalName
        {
            get
            {
                return "font";
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a bold font should be used.
        /// </summary>
        public bool bold
        {
            get
            {
                string val = GetAttribute("BOLD");
                if (val == "true")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                this.SetAttribute("BOLD", (value) ? "true" : "false");
                // The event reports the map's current node, not necessarily the node that owns
                // this font.
                if (ParentMap != null)
                {
                    ParentMap.PerformNodeBoldChanged();
                }
            }
        }
        #endregion
    }
}
