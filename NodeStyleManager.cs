/*
 * Keeps named node styles in a dictionary, loads them from a fixed XML file with XmlSerializer,
 * saves them back, and copies a chosen style onto a node. Load sets the file name that Save
 * reuses, so Save depends on Load having run first. When the file is missing, seven default styles
 * are built instead. Serialization goes through the IXmlSerializable methods, which write each
 * entry as a Name element followed by a NodeStyle element.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace PocketFreemind
{
  public class NodeStyleManager : IXmlSerializable
  {
    /// <summary>
    /// Static and shared by every instance; it is set only in Load and stays empty until then.
    /// </summary>
    static String _FileName = "";
    private Dictionary<String, NodeStyle> _NodeStyleMap = new Dictionary<String, NodeStyle>();

    public static NodeStyleManager Load()
    {
      _FileName = "freemind_node_styles.xml";
      if (File.Exists(_FileName))
      {
        NodeStyleManager aMindMapNodeStyleManager;
        using (FileStream fs = new FileStream(_FileName, FileMode.Open))
        {
          XmlReaderSettings settings = new XmlReaderSettings();
          // The reader rejects documents that contain a DTD and drops whitespace between elements,
          // because ReadXml reads elements by their position.
          settings.ProhibitDtd = true;
          settings.IgnoreWhitespace = true;
          using (XmlReader xr = XmlReader.Create(fs, settings))
          {
            XmlSerializer ser = new XmlSerializer(typeof(NodeStyleManager));
            aMindMapNodeStyleManager = (NodeStyleManager)ser.Deserialize(xr);
          }
        }

        return aMindMapNodeStyleManager;
      }
      else
      {
        // Deliver a default style manager
        return new NodeStyleManager(true);
      }
    }

    public NodeStyleManager(Boolean generateDefault)
    {
      if (generateDefault) { generateDefaultStyleMap(); }
    }

    /// <summary>
    /// XmlSerializer needs a public parameterless constructor; this one leaves the map empty.
    /// </summary>
    public NodeStyleManager()
    {
    }

    public Dictionary<String, NodeStyle> NodeStyleMap
    {
      get { return _NodeStyleMap; }
      set { _NodeStyleMap = value; }
    }

    public void Save()
    {
      // Writes to the name that Load set.
      TextWriter textWriter = new StreamWriter(_FileName);
      XmlSerializer serializer = new XmlSerializer(typeof(NodeStyleManager));
      serializer.Serialize(textWriter, this);
      textWriter.Close();
    }

    public void restoreDefault()
    {
      _NodeStyleMap.Clear();
      generateDefaultStyleMap();
    }

    public void addStyle(String name)
    {
      // Dictionary.Add throws ArgumentException if the name already exists.
      _NodeStyleMap.Add(name, new NodeStyle(Color.Black, Color.White, false));
    }

    public void removeStyle(String name)
    {
      _NodeStyleMap.Remove(name);
    }

    public void applyStyleToNode(String styleName, MindMapNode theNode)
    {
      // The indexer throws KeyNotFoundException for an unknown style name.
      NodeStyle ns = NodeStyleMap[styleName];

      theNode.Color = ns.NodeColor;
      theNode.BackColor = ns.BackgroundColor;

      // A font is created only when the node has none, so an existing font keeps every setting
      // except bold.
      if (theNode.Font == null)
      {
        theNode.Font = new MindMapFont();
      }

      theNode.Font.bold = ns.Bold;
    }

    #region IXmlSerializable Members

    public void WriteXml(XmlWriter writer)
    {
      // XmlSerializer has already opened the root element, so each entry is written inside it.
      foreach (KeyValuePair<String, NodeStyle> kvp in _NodeStyleMap)
      {
        writer.WriteStartElement("NodeStyleEntry");
        writer.WriteStartElement("Name");
        writer.WriteString(kvp.Key);
        writer.WriteEndElement();

        writer.WriteStartElement("NodeStyle");
        kvp.Value.WriteXml(writer);
        writer.WriteEndElement();
        writer.WriteEndElement();
      }
    }

    public void ReadXml(XmlReader reader)
    {
      _NodeStyleMap.Clear();

      // After an entry is read, the reader sits at its end tag, and ReadToFollowing moves on to
      // the next entry.
      while (reader.ReadToFollowing("NodeStyleEntry"))
      {
        reader.ReadStartElement("NodeStyleEntry");
        // C# evaluates arguments from left to right, so the Name text is read before the NodeStyle
        // element is parsed. A repeated name in the file throws on Add.
        _NodeStyleMap.Add(reader.ReadElementContentAsString(), new NodeStyle(reader));
      }

    }

    public XmlSchema GetSchema()
    {
      return (null);
    }
    #endregion

    #region support functions

    /// <summary>
    /// Add throws on duplicate keys, which is why restoreDefault clears the map before calling
    /// this.
    /// </summary>
    private void generateDefaultStyleMap()
    {
      _NodeStyleMap.Add("Normal", new NodeStyle(Color.Black, Color.White, false));
      _NodeStyleMap.Add("Strong", new NodeStyle(Color.Black, Color.White, true));
      _NodeStyleMap.Add("OK", new NodeStyle(Color.Green, Color.White, false));
      _NodeStyleMap.Add("Needs Action", new NodeStyle(Color.Brown, Color.White, false));
      _NodeStyleMap.Add("Hot", new NodeStyle(Color.Red, Color.White, false));
      _NodeStyleMap.Add("Detail", new NodeStyle(Color.Gray, Color.White, false));
      _NodeStyleMap.Add("Folder", new NodeStyle(Color.Blue, Color.White, false));
    }
    #endregion
  }
}
