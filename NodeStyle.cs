/*
 * Holds a node colour, a background colour and a bold flag, and writes or reads them as XML child
 * elements. WriteXml writes only the inner elements, so the caller must wrap them in a NodeStyle
 * element. ReadXml expects that wrapper and consumes it. Colours are stored as R, G and B only, so
 * any alpha value is lost.
 */
using System;
using System.Drawing;
using System.Xml;

namespace PocketFreemind
{
  public class NodeStyle
  {
    public Color NodeColor;
    public Color BackgroundColor;
    public Boolean Bold;

    public NodeStyle()
    {
      NodeColor = Color.Black;
      BackgroundColor = Color.White;
      Bold = false;
    }

    /// <summary>
    /// The reader must be positioned at the NodeStyle start element.
    /// </summary>
    public NodeStyle(XmlReader reader)
    {
      ReadXml(reader);
    }

    public NodeStyle(Color theNodeColor, Color theBackground, Boolean isBold)
    {
      NodeColor = theNodeColor;
      BackgroundColor = theBackground;
      Bold = isBold;
    }

    public void WriteXml(XmlWriter writer)
    {
      writer.WriteStartElement("NodeColor");
      writeColorToXML(writer, NodeColor);
      writer.WriteEndElement();

      writer.WriteStartElement("BackgroundColor");
      writeColorToXML(writer, BackgroundColor);
      writer.WriteEndElement();

      writer.WriteStartElement("Bold");
      writer.WriteValue(Bold);
      writer.WriteEndElement();
    }

    public void ReadXml(XmlReader reader)
    {
      reader.ReadStartElement("NodeStyle");

      reader.ReadStartElement("NodeColor");
      // The three values are read by position, not by name, so they must come in the R, G, B order
      // that writeColorToXML writes.
      NodeColor = Color.FromArgb((byte)reader.ReadElementContentAsInt(), 
                                 (byte)reader.ReadElementContentAsInt(), 
                                 (byte)reader.ReadElementContentAsInt());

      reader.ReadEndElement();
      reader.ReadStartElement("BackgroundColor");
      BackgroundColor = Color.FromArgb((byte)reader.ReadElementContentAsInt(), 
                                       (byte)reader.ReadElementContentAsInt(), 
                                       (byte)reader.ReadElementContentAsInt());

      reader.ReadEndElement();
      // ReadElementContentAsBoolean consumes the Bold start tag, its content and its end tag in
      // one call.
      Bold = reader.ReadElementContentAsBoolean();

      // Closes the NodeStyle wrapper so the reader moves past this style.
      reader.ReadEndElement();
    }

    static void writeColorToXML(XmlWriter writer, Color theColor)
    {
      writer.WriteStartElement("R");
      writer.WriteValue(theColor.R);
      writer.WriteEndElement();

      writer.WriteStartElement("G");
      writer.WriteValue(theColor.G);
      writer.WriteEndElement();

      writer.WriteStartElement("B");
      writer.WriteValue(theColor.B);
      writer.WriteEndElement();
    }
    
  }
}
