using System;
using System.Collections.Generic;
using System.Xml;
using WpfApplication13;

/// <summary>
/// XMLImp 的摘要说明
/// </summary>
public abstract class XML_Base<T>
{
    /// <summary>
    /// 数据的列表
    /// </summary>
    protected List<T> listItem = new List<T>();

    /// <summary>
    /// XML的路径
    /// </summary>
    protected string _path;

    /// <summary>
    /// 唯一编号的节点标识
    /// </summary>
    protected string _tagname;

    /// <summary>
    /// 根节点的名称
    /// </summary>
    protected string _rootname;

    /// <summary>
    /// 排序属性
    /// </summary>
    protected string _sorting;

    /// <summary>
    /// XMLDoc
    /// </summary>
    protected XmlDocument xmldoc = new XmlDocument();

    protected XML_Base()
    {
        // Clearing the resolver keeps Load from fetching external DTDs or entities referenced by
        // the XML file.
        this.xmldoc.XmlResolver = null;
    }


    /// <summary>
    /// 根据编号查询数据
    /// </summary>
    /// <param name="id">编号</param>
    /// <returns></returns>
    public abstract T GetItemById(Int32 id);

    /// <summary>
    /// 修改数据
    /// </summary>
    /// <param name="t">数据对象</param>
    /// <returns></returns>
    public abstract Int32 UpdateItem(T t);

    /// <summary>
    /// 添加数据，自动计算编号
    /// </summary>
    /// <param name="t">数据对象</param>
    /// <returns></returns>
    public abstract Int32 AddItem(T t);

    /// <summary>
    /// 添加数据
    /// </summary>
    /// <param name="j">编号</param>
    /// <param name="t">数据对象</param>
    /// <returns></returns>
    protected abstract Int32 AddItem(Int32 j, T t);


    /// <summary>
    /// 根据XmlNode创建数据类的对象
    /// </summary>
    /// <param name="xmlnode">XMLNode</param>
    /// <returns></returns>
    protected abstract T CreateModel(XmlNode xmlnode);

    /// <summary>
    /// 获取所有项
    /// </summary>
    public List<T> ListItem
    {
        get
        {
            // An empty list is treated as not loaded, so a file with no records is reread from
            // disk on every access.
            if (this.listItem.Count == 0)
            {
                this.Fill();
            }
            return this.listItem;
        }
        set
        {
            this.listItem = value;
        }
    }

    /// <summary>
    /// 填充数据
    /// </summary>
    private void Fill()
    {
        this.xmldoc.Load(this._path);
        // Only elements named by _tagname are read; other elements under the root are ignored.
        XmlNodeList xnl = this.xmldoc.DocumentElement.GetElementsByTagName(this._tagname);
        if (xnl.Count > 0)
        {
            foreach (XmlNode xn in xnl)
            {
                T t = this.CreateModel(xn);
                this.listItem.Add(t);
            }
        }
        if (listItem.Count > 0 && this._sorting != null)
        {
            // Sorting is descending by the property named in _sorting, e.g. MId values 1, 3, 2
            // come out as 3, 2, 1.
            Preface<T> dd = new Preface<T>(listItem[0], _sorting, PrefaceInfo.Direction.DESC);
            listItem.Sort(dd);
        }
    }


    /// <summary>
    /// 删除数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public Int32 DeleteItem(Int32 id)
    {
        // The list is loaded before the removal and saved as it is then, so deleting the last
        // record saves an empty list instead of reloading the file.
        List<T> list = this.ListItem;
        T t = this.GetItemById(id);
        if (t != null)
        {
            // Remove works by reference equality unless T overrides Equals.
            this.listItem.Remove(t);
        }
        return this.Save(list);
    }


    /// <summary>
    /// 保存数据
    /// </summary>
    /// <param name="list">数据列表</param>
    /// <returns>1为成功,-1为失败</returns>
    public Int32 Save(List<T> list)
    {
        // Each AddItem returns 1 or 0, so i counts the records that were written.
        Int32 i = 0;
        //清空xml文档中根节点内的数据
        this.xmldoc.Load(this._path);
        XmlNode root = this.xmldoc.SelectSingleNode(this._rootname);  //查找根节点
        // The file is saved with an empty root before the records are added back one by one, so a
        // failure partway leaves only the earlier records in the file.
        root.RemoveAll();    //删除之下的所有节点

        this.xmldoc.Save(this._path);

        if (list.Count > 0)
        {
            // Records are renumbered from 1 in list order, so after a delete the ids close up,
            // e.g. 1, 2, 4 becomes 1, 2, 3.
            Int32 j = 1;
            foreach (T t in list)
            {
                i = i + this.AddItem(j, t);
                j++;
            }
        }
        // A new empty list forces the next ListItem read to reload the rewritten file, and leaves
        // the list that was passed in, which may be this one, as it was.
        this.listItem = new List<T>();
        // Returns 1 only when every record was written; an empty list also gives 1.
        if (i == list.Count)
            return 1;
        return -1;
    }
}
