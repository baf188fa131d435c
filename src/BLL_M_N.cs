/*
 * Stores meeting records of type Mode1 in an XML file by giving XML_Base<Mode1> its file path,
 * root name, record element name and sort field. The base ListItem builds records with
 * CreateModel, and the base Save empties the root and then calls the protected AddItem once per
 * record with a running number. The public AddItem appends one record as given, while lookup and
 * update by id throw.
 */
using System;
using System.Xml;
using WpfApplication13;
using WpfApplication13.BindMode;

namespace WpfApplication13
{
    /// <summary>
    /// 会议逻辑类
    /// </summary>
    public class BLL_M_N : XML_Base<Mode1>
    {
        /// <summary>
        /// 构造会议类对象
        /// </summary>
        public BLL_M_N()
        {
            // Relative, so the file read and written depends on the working directory the program
            // starts in.
            this._path = @"..\..\source\xServer_N.xml";
            // SelectSingleNode looks this name up from the document, so the file's top element
            // must be <roots>; otherwise root is null and adding fails.
            this._rootname = "roots";
            this._sorting = "MId";
            // Fill collects records by this name while both AddItem methods write the literal
            // "meeting", so the two must match.
            this._tagname = "meeting";
        }



        #region 未实现

        /// <summary>
        /// 根据id查找会议
        /// </summary>
        /// <param name="id">会议的id</param>
        /// <returns></returns>
        public override Mode1 GetItemById(int id)
        {
            // Every id ends here, including calls from the base DeleteItem, which looks the record
            // up before removing it.
            throw new NotSupportedException();
        }

        /// <summary>
        /// 根据id修改会议
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public override int UpdateItem(Mode1 t)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region 实现

        /// <summary>
        /// 添加会议记录
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public override int AddItem(Mode1 t)
        {
            // Returns 1 once the record is appended and saved, and 0 on any exception. It reloads
            // the file and leaves the base list alone, so an already filled ListItem does not show
            // the record until the base Save resets it.
            try
            {
                //加载XML文档
                this.xmldoc.Load(_path);
                XmlNode root = this.xmldoc.SelectSingleNode(this._rootname);  //查找<roots>

                XmlElement xe1 = this.xmldoc.CreateElement("meeting");//创建一个<meeting>节点
                #region 循环创建Node
                XmlElement xe11 = this.xmldoc.CreateElement("MId");
                xe11.InnerText = t.MId.ToString();//设置文本节点
                xe1.AppendChild(xe11);//添加到<meeting>节点中 

                XmlElement xe2 = this.xmldoc.CreateElement("Id_H_2");
                xe2.InnerText = t.Id_H_2.ToString();//设置文本节点
                xe1.AppendChild(xe2);//添加到<meeting>节点中  

                XmlElement xe3 = this.xmldoc.CreateElement("Str_Num");
                xe3.InnerText = t.Str_Num.ToString();//设置文本节点
                xe1.AppendChild(xe3);//添加到<meeting>节点中 

                XmlElement xe4 = this.xmldoc.CreateElement("Str_Make");
                xe4.InnerText = t.Str_Make.ToString();//设置文本节点
                xe1.AppendChild(xe4);//添加到<meeting>节点中   

                XmlElement xe5 = this.xmldoc.CreateElement("Str_Address");
                xe5.InnerText = t.Str_Address.ToString();//设置文本节点
                xe1.AppendChild(xe5);//添加到<meeting>节点中    

                XmlElement xe6 = this.xmldoc.CreateElement("Str_Time");
                xe6.InnerText = t.Str_Time.ToString();//设置文本节点
                xe1.AppendChild(xe6);//添加到<meeting>节点中

                #endregion

                // A missing <roots> leaves root null, so this throws and the catch returns 0; a
                // null Str_ value fails earlier in the same way.
                root.AppendChild(xe1);//添加到<roots>节点中 
                this.xmldoc.Save(_path);
            }
            catch (Exception ex)//报错返回0
            {
                return 0;
            }
            return 1;//成功返回1
        }

        /// <summary>
        /// 根据传进来的集合整理出XML
        /// </summary>
        /// <param name="j"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        protected override int AddItem(int j, Mode1 t)
        {
            try
            {
                this.xmldoc.Load(_path);
                XmlNode root = this.xmldoc.SelectSingleNode(this._rootname);  //查找<roots> 
                XmlElement xe1 = this.xmldoc.CreateElement("meeting");//创建一个<meeting>节点
                #region 循环创建Node
                XmlElement xe11 = this.xmldoc.CreateElement("MId");
                // j replaces the stored MId: Save counts from 1, so records held with MIds 7, 4
                // and 2 are written back as 1, 2 and 3 in list order.
                xe11.InnerText = j.ToString();//设置文本节点
                xe1.AppendChild(xe11);//添加到<meeting>节点中 

                XmlElement xe2 = this.xmldoc.CreateElement("Id_H_2");
                xe2.InnerText = t.Id_H_2.ToString();//设置文本节点
                xe1.AppendChild(xe2);//添加到<meeting>节点中  

                XmlElement xe3 = this.xmldoc.CreateElement("Str_Num");
                xe3.InnerText = t.Str_Num.ToString();//设置文本节点
                xe1.AppendChild(xe3);//添加到<meeting>节点中 

                XmlElement xe4 = this.xmldoc.CreateElement("Str_Make");
                xe4.InnerText = t.Str_Make.ToString();//设置文本节点
                xe1.AppendChild(xe4);//添加到<meeting>节点中   

                XmlElement xe5 = this.xmldoc.CreateElement("Str_Address");
                xe5.InnerText = t.Str_Address.ToString();//设置文本节点
                xe1.AppendChild(xe5);//添加到<meeting>节点中    

                XmlElement xe6 = this.xmldoc.CreateElement("Str_Time");
                xe6.InnerText = t.Str_Time.ToString();//设置文本节点
                xe1.AppendChild(xe6);//添加到<meeting>节点中

                #endregion

                root.AppendChild(xe1);//添加到<roots>节点中 
                this.xmldoc.Save(_path);
            }
            catch (Exception ex)
            {
                return 0;
            }
            return 1;
        }
        #endregion

        /// <summary>
        /// 根据XmlNode创建会议类的对象
        /// </summary>
        /// <param name="xmlnode">XMLNode</param>
        /// <returns></returns>
        protected override Mode1 CreateModel(XmlNode xmlnode)
        {
            // A missing child gives null, and a non-numeric MId or Id_H_2 makes int.Parse throw;
            // nothing is caught here, so the base ListItem read fails.
            return new Mode1()
            {
                MId = int.Parse(xmlnode["MId"].InnerText),
                Id_H_2 = int.Parse(xmlnode["Id_H_2"].InnerText),
                Str_Address = xmlnode["Str_Address"].InnerText,
                Str_Make = xmlnode["Str_Make"].InnerText,
                Str_Num = xmlnode["Str_Num"].InnerText,
                Str_Time = xmlnode["Str_Time"].InnerText
            };
        }

    }
}
