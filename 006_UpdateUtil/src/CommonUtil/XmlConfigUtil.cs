/*
 * Loads an XML file once in the constructor and answers lookups against it by dotted paths.
 * GetSeletedNode turns a path into XPath by replacing each "." with "/" and adding a leading "//"
 * unless the name already starts with it. The value, multi-value, attribute and node-array readers
 * all go through that conversion and return null when the node is absent. SaveXmlConfig walks the
 * dotted path down from the document element, creating any missing elements, sets the text, and
 * writes the whole in-memory document back to the same file.
 */
using System;
using System.Xml;

namespace CommonUtil
{
	/// <summary>
	/// 用以获取app.config中的配置信息
	/// </summary>
	public class XmlConfigUtil
	{
		/// <summary>
		/// The document stays in memory for the instance's lifetime, and edits reach disk only
		/// through SaveXmlConfig.
		/// </summary>
		private XmlDocument doc;
		private string fileName;

		/// <summary>
		/// The lock is static, so it is shared by every instance, but it guards only the Save call
		/// and not the in-memory edits before it.
		/// </summary>
		private static readonly object _lock = new object();

		public XmlConfigUtil(string fileName)
		{
			doc = new XmlDocument();
			// Load is not caught here, so a missing or malformed file makes the constructor throw
			// and no instance is created.
			doc.Load(fileName);
			this.fileName = fileName;
		}

		#region 通过XPath获取已选中的报文节点
		/// <summary>
		/// 通过XPath获取已选中的报文节点
		/// </summary>
		/// <param name="name">XPath
		/// &nbsp;&nbsp;例如：insuranceEntities.trade.account
		/// 如果XPath中包含相对路径符"//"，必须在name后用"."表示，
		/// &nbsp;&nbsp;例如：insuranceEntities.connectstrings..adoconnet</param>
		/// <returns>XmlNode</returns>
		public XmlNode GetSeletedNode(string name)
		{
			if (name == null)
				return null;
			// Example: "a.b..c" becomes "a/b//c" and then "//a/b//c", so the first segment may
			// match at any depth and the ".." acts as a descendant step.
			string xpath = name.Replace(".", "/");
			if (!name.StartsWith("//")) xpath = "//" + xpath;
			// SelectSingleNode returns the first match in document order. There is no catch here,
			// so an invalid expression throws to the caller.
			return doc.DocumentElement.SelectSingleNode(xpath);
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
					// childNodeName is evaluated as an XPath relative to nodeName, and the catch
					// turns an invalid expression into null.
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

		#region 通过XPath获取报文节点的值
		/// <summary>
		/// 通过XPath获取报文节点的值
		/// </summary>
		/// <param name="name">
		/// XPath
		/// &nbsp;&nbsp;例如：insuranceEntities.trade.account
		/// 如果XPath中包含相对路径符"//"，必须在name后用"."表示，
		/// &nbsp;&nbsp;例如：insuranceEntities.connectstrings..adoconnet
		/// </param>
		/// <returns></returns>
		public string GetXmlConfig(string name)
		{
			XmlNode xn = 
				GetSeletedNode(name);
			if (xn == null)
				return null;

			// InnerText joins the text of all descendants, so a node with child elements returns
			// their texts run together.
			return xn.InnerText;
		}

		/// <summary>
		/// 通过XPath返回报文节点的值
		/// </summary>
		/// <param name="name">
		/// XPath
		/// &nbsp;&nbsp;例如：insuranceEntities.trade.account
		/// 如果XPath中包含相对路径符"//"，必须在name后用"."表示，
		/// &nbsp;&nbsp;例如：insuranceEntities.connectstrings..adoconnet
		/// </param>
		/// <returns>如果当前节点包含子节点，那么将返回所有孩子的值，否则为null</returns>
		public string[] GetXmlConfigs(string name)
		{
			XmlNode xn = 
				GetSeletedNode(name);
			if (xn == null) return null;

			// Text nodes count as children, so a leaf such as <v>x</v> yields {"x"}, while an
			// empty element yields null rather than an empty array.
			if (xn.HasChildNodes == true)
			{
				string[] values = new string[xn.ChildNodes.Count];
				for (int i = 0; i < xn.ChildNodes.Count; i++)
				{
					values[i] = xn.ChildNodes[i].InnerText;
				}

				return values;
			}
			else 
				return null;
		}
		#endregion

		#region 保存配置
		/// <summary>
		/// 保存配置信息
		/// </summary>
		/// <param name="name">要保存的节点路径</param>
		/// <param name="values">保存的值</param>
		public void SaveXmlConfig(string name,string values)
		{
			XmlNode xn = 
				doc.DocumentElement;
			string[] configs = 
				ParseXmlConfig(name);

			for(int i = 0; i < configs.Length; i++)
			{
				// Each segment is looked up as a relative child name and appended if missing. For
				// "a.b" on the root, a is found or created under the root, then b under a. A null
				// name gives no segments, so the root's own text is overwritten.
				if(xn.SelectSingleNode(configs[i]) == null)
				{
					xn.AppendChild(doc.CreateElement(configs[i]));
				}
				xn = xn.SelectSingleNode(configs[i]);
			}
			// Setting InnerText replaces every existing child of the node with a single text node.
			xn.InnerText = values;
			lock(_lock)
			{
				// The whole document overwrites the file it was loaded from.
				doc.Save(fileName);
			}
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
			XmlNode xn = GetSeletedNode(nodeName);
			if (xn == null)return null;
			try
			{
				// The indexer returns null for an absent attribute, and Attributes is null for
				// non-element nodes. Either way .InnerText throws, and the catch returns null.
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
		/// 获取节点属性值
		/// </summary>
		/// <param name="nodeName">当前节点名称，当前节点名称，例如：insuranceEntities.insures.insure.person.name</param>
		/// <param name="childNodeName">节点路径，当前节点下的子节点名称，例如：现有当前节点名称为：parentname，
		/// 如果要获取new_rule子节点，则为：new_rule</param>
		/// <param name="attrName">属性名</param>
		/// <returns></returns>
		public string GetNodeAttribute(XmlNode nodeName, string childNodeName, string attrName)
		{
			if (nodeName == null)return null;
			// If the child lookup yields null, the xn.Attributes access throws and falls into the
			// same catch.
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

		#region 获取多个节点
		/// <summary>
		/// 获取已选中节点
		/// </summary>
		/// <param name="nodeName"></param>
		/// <returns></returns>
		public XmlNode[] GetSelectedNodes(string nodeName)
		{
			XmlNode[] returnValue = null;
			XmlNode node = GetSeletedNode(nodeName);
			// Returns null, not an empty array, when the node is missing or childless. Text and
			// comment nodes are included alongside elements.
			if(node != null && node.HasChildNodes)
			{
				returnValue = new XmlNode[node.ChildNodes.Count];
				for (int i=0;i<node.ChildNodes.Count;i++)
				{
					returnValue[i] = node.ChildNodes[i];
				}
			}
			return returnValue;
		}
		#endregion

		#region 分解XmlConfig，得到xmlConfig
		/// <summary>
		/// 分解XmlConfig，得到xmlConfig中的每一项
		/// </summary>
		/// <param name="name">xmlConfig或XPath</param>
		/// <returns></returns>
		private string[] ParseXmlConfig(string name)
		{
			// "a.b.c" becomes {"a","b","c"}, and consecutive dots produce empty segments.
			if(name==null) return new string[0];
			return name.Split('.');
		}

		#endregion
	}
}
