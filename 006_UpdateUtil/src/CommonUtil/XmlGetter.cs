/*
 * Wraps an already loaded XmlDocument supplied by the caller and reads node text, child texts,
 * attributes and child nodes from it by dotted path. GetSelectedNode(string) performs the same
 * conversion as XmlConfigUtil, swapping "." for "/" and prefixing "//". Unlike that class it never
 * writes, and its path lookup catches XPath errors, so a malformed path gives null like a missing
 * node. Because only a reference to the document is kept, changes made to it elsewhere are visible
 * to later lookups.
 */
using System;
using System.Xml;

namespace CommonUtil
{
	/// <summary>
	/// 根据一个XmlDom文件的数据，
	/// 使用提供的节点路径，获取该节点
	/// (而XmlConfigUtil是配置一个文件的数据，不能再修改的)
	/// </summary>
	public class XmlGetter
	{
		/// <summary>
		/// This is the caller's document object, not a copy, and nothing in this class modifies it.
		/// </summary>
		private XmlDocument doc;

		private static readonly object _lock = new object();

		public XmlGetter(XmlDocument doc)
		{
			// Null is rejected up front so that the readers can dereference doc without checking
			// it.
			if(doc == null) throw new Exception("参数doc不能为空");
			this.doc = doc;
		}

		#region 获取节点的值
		/// <summary>
		/// 获取节点的值
		///例如：element.element1.element2
		///或//element.element1.element2（如果前面有"//"表示,把该"."替换成"/"）
		/// 或//element1//element2（如果中间存在"//"表示）
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public string GetNodeValue(string name)
		{
			// Returns the joined descendant text of the first node matching the converted path, or
			// null if nothing matches.
			XmlNode xn = GetSelectedNode(name);
			if (xn == null)return null;
			try
			{
				return xn.InnerText;}
			catch
			{
				return null;
			}
		}
		/// <summary>
		/// 获取节点的值
		/// </summary>
		/// <param name="nodeName">当前节点名称，例如：insuranceEntities.insures.insure.person.name</param>
		/// <returns></returns>
		public string GetNodeValue(XmlNode nodeName)
		{
			if (nodeName == null)return null;
			try
			{
				return nodeName.InnerText;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// 根据父节点名称获得父节点的子节点的值
		/// </summary>
		/// <param name="nodeName">当前节点名称，例如：insuranceEntities.insures.insure.person.name</param>
		/// <param name="childNodeName">当前节点名称下的子节点名称，例如：现有当前节点名称为：parentname，
		/// 如果要获取new_rule子节点，则为：new_rule</param>
		/// <returns></returns>
		public string GetNodeValue(XmlNode nodeName,string childNodeName)
		{
			// A null parent, an invalid relative path and a missing child all come back from
			// GetSelectedNode as null and end here.
			XmlNode xn = GetSelectedNode(nodeName,childNodeName);
			if (xn == null)return null;
			try
			{
				return xn.InnerText;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// 获取节点的值
		/// </summary>
		/// <param name="nodeName">节点路径，例如：insuranceEntities.insures.insure.person.name</param>
		/// <returns></returns>
		public string[] GetNodeValues(string nodeName)
		{
			XmlNode xn = GetSelectedNode(nodeName);
			if (xn == null)return null;
			// Text nodes count as children, so <v>x</v> yields {"x"}, and an element with no
			// content yields null.
			if (xn.HasChildNodes == true)
			{
				string[] values = new string[xn.ChildNodes.Count];
				for(int i=0;i<xn.ChildNodes.Count;i++)
				{
					values[i] = xn.ChildNodes[i].InnerText;
				}
				return values;
			}
			else 
				return null;
		}
		#endregion

		#region 获取节点属性值

		/// <summary>
		/// 获取节点属性值
		/// </summary>
		/// <param name="nodeName">节点路径</param>
		/// <param name="attrName">属性名</param>
		/// <returns></returns>
		public string GetNodeAttribute(string nodeName, string attrName)
		{
			XmlNode xn = GetSelectedNode(nodeName);
			if (xn == null)return null;
			try
			{
				// A missing attribute, or a non-element node whose Attributes is null, makes
				// .InnerText throw, and the catch returns null.
				return xn.Attributes[attrName].InnerText;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// 获取节点属性值
		/// </summary>
		/// <param name="nodeName">当前节点名称，例如：insuranceEntities.insures.insure.person.name</param>
		/// <param name="attrName">属性名</param>
		/// <returns></returns>
		public string GetNodeAttribute(XmlNode nodeName, string attrName)
		{
			if (nodeName == null)return null;
			try
			{
				return nodeName.Attributes[attrName].InnerText;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// 根据父节点名称获得父节点的子节点的属性值
		/// </summary>
		/// <param name="nodeName">当前节点名称，当前节点名称，例如：insuranceEntities.insures.insure.person.name</param>
		/// <param name="childNodeName">节点路径，当前节点下的子节点名称，例如：现有当前节点名称为：parentname，
		/// 如果要获取new_rule子节点，则为：new_rule</param>
		/// <param name="attrName">属性名</param>
		/// <returns></returns>
		public string GetNodeAttribute(XmlNode nodeName, string childNodeName, string attrName)
		{
			if (nodeName == null)return null;
			// When the child is not found, xn is null and the attribute access below throws into
			// the catch, returning null.
			XmlNode xn = GetSelectedNode(nodeName,childNodeName);
			try
			{
				return xn.Attributes[attrName].InnerText;
			}
			catch
			{
				return null;
			}
		}
		#endregion

		#region 获取已选节点的孩子
		/// <summary>
		/// 获取已选节点的子孩子节点
		/// </summary>
		/// <param name="nodeName"></param>
		/// <returns></returns>
		public XmlNode[] GetSelectedNodeChildren(string nodeName)
		{
			XmlNode[] children = null;
			XmlNode node = GetSelectedNode(nodeName);
			// Returns null rather than an empty array, and the array includes text and comment
			// nodes as well as elements.
			if(node != null && node.HasChildNodes)
			{
				children = new XmlNode[node.ChildNodes.Count];
				for (int i=0;i<node.ChildNodes.Count;i++)
				{
					children[i] = node.ChildNodes[i];
				}
			}
			return children;
		}

		#endregion

		#region 通过XPath获取已选中的报文节点
		/// <summary>
		/// 通过XPath获取已选中的报文节点
		/// </summary>
		/// <param name="name">XPath
		/// &nbsp;&nbsp;例如：insuranceEntities.trade.account
		/// 如果XPath中包含相对路径符"//"，必须在name后用"."表示，
		/// &nbsp;&nbsp;例如：insuranceEntities.connectstrings..adoconnet</param>
		/// <returns>XmlNode</returns>
		public XmlNode GetSelectedNode(string name)
		{
			if (name == null)
				return null;
			// "a.b" becomes "//a/b", while "//a.b" becomes "//a/b" with no second prefix because
			// the name already starts with "//".
			string xpath = name.Replace(".", "/");
			if (!name.StartsWith("//")) xpath = "//" + xpath;
			XmlNode root = doc.DocumentElement;
			try
			{
				// The catch covers invalid XPath and also a document with no root element, where
				// root is null.
				return root.SelectSingleNode(xpath);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// 根据父节点名称获取其下对应的子节点
		/// </summary>
		/// <param name="nodeName">当前节点名称,例如：insuranceEntities.insures.insure.person.name</param>
		/// <param name="childNodeName">当前节点名称下的子节点名称，例如：现有当前节点名称为：parentname，
		/// 如果要获取new_rule子节点，则为：new_rule</param>
		/// <returns></returns>
		public XmlNode GetSelectedNode(XmlNode nodeName,string childNodeName)
		{
			XmlNode xn;
			if(nodeName != null)
			{
				try 
				{
					// childNodeName is a relative XPath evaluated from nodeName, so "new_rule"
					// selects a direct child of that name.
					xn = nodeName.SelectSingleNode(childNodeName);
				}
				catch
				{
					xn = null;
				}
			}
			else
			{
				return null;
			}
			return xn;
		}
		#endregion

		#region 分解XMlConfig，得到xmlConfig
		/// <summary>
		/// 分解XMlConfig，得到xmlConfig
		/// </summary>
		/// <param name="name">xmlConfig或XPath</param>
		/// <returns></returns>
		private string[] ParseXMlConfig(string name)
		{
			// Splits on '.', so "a.b.c" gives {"a","b","c"} and null gives an empty array.
			if(name==null) return new string[0];
			return name.Split('.');
		}
		#endregion
	}
}
