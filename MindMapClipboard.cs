/*
 * Holds one node reference: Add replaces any earlier node, Get returns it or null, and HasContent
 * reports whether one is held.
 */
using System;

namespace PocketFreemind
{
  internal class MindMapClipboard
  {
    private MindMapNode _MindMapNode;

    public void Add(MindMapNode theNode)
    {
      _MindMapNode = theNode;
    }

    public MindMapNode Get()
    {
      return _MindMapNode;
    }

    public void Clear()
    {
      _MindMapNode = null;
    }

    public Boolean HasContent()
    {
      return _MindMapNode != null;
    }
  }

}
