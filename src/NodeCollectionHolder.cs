using System.Windows.Forms;

/// <summary>
/// Holds the tree node collections of a group.
/// </summary>
public sealed class NodeCollectionHolder
{
	TreeNodeCollection m_Nodes;
	TreeNodeCollection m_OtherNodes;
	/// <summary>
	/// Keeps a reference to the caller's collection, not a copy.
	/// </summary>
	public NodeCollectionHolder( TreeNodeCollection Nodes )
	{
		m_Nodes = Nodes;
	}

	public TreeNodeCollection GetNodes()
	{
		return m_Nodes;
	}
} // Class NodeCollectionHolder
