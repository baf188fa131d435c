/*
 * Maps Mode1 objects to and from <meeting> elements under a top-level "roots" element in an XML
 * file. The constructor fills settings inherited from XML_Base. Both AddItem overloads reload the
 * file into the inherited xmldoc, append one element and save, returning 1 on success and 0 on any
 * exception. CreateModel does the reverse, parsing child elements by name. Lookup by id and update
 * are not supported.
 */
using System;
using System.Xml;
using WpfApplication13.BindMode;

namespace WpfApplication13
{
    public class  BLL_M : XML_Base<Mode1>
    {    
        public BLL_M() :base()
        {
            // The relative path resolves against the current working directory, two folders up.
            _path = @"..\..\source\xServer.xml";
            _rootname = "roots";
            _sorting = "MId";
            _tagname = "meeting";
        }

        public override Mode1 GetItemById(int id)
        {
            // Any call throws NotSupportedException, as does UpdateItem.
            throw new NotSupportedException();
        }

        public override int UpdateItem(Mode1 t)
        {
            throw new NotSupportedException();
        }

        public override int AddItem(Mode1 t)
        {
            try
            {
                // Clearing the resolver keeps Load from fetching external DTDs or entities.
                // Because the file is reloaded on each call, the save writes back whatever the
                // file held plus the new element.
                xmldoc.XmlResolver = null;
                xmldoc.Load(_path);

                // With no top-level "roots" element this is null, so AppendChild below throws and
                // the method returns 0.
                XmlNode xmlroot = xmldoc.SelectSingleNode(_rootname);
                XmlElement xmltag = xmldoc.CreateElement("meeting");

                // A null string property makes its ToString throw, so the add fails with 0 and
                // nothing is saved.
                XmlElement xmlitem1 = xmldoc.CreateElement("MId");
                xmlitem1.InnerText = t.MId.ToString();
                xmltag.AppendChild(xmlitem1);

                XmlElement xmlitem2 = xmldoc.CreateElement("Id_H_2");
                xmlitem2.InnerText = t.Id_H_2.ToString();
                xmltag.AppendChild(xmlitem2);

                XmlElement xmlitem3 = xmldoc.CreateElement("Str_Num");
                xmlitem3.InnerText = t.Str_Num.ToString();
                xmltag.AppendChild(xmlitem3);

                XmlElement xmlitem4 = xmldoc.CreateElement("Str_Make");
                xmlitem4.InnerText = t.Str_Make.ToString();
                xmltag.AppendChild(xmlitem4);

                XmlElement xmlitem6 = xmldoc.CreateElement("Str_Address");
                xmlitem6.InnerText = t.Str_Address.ToString();
                xmltag.AppendChild(xmlitem6);

                XmlElement xmlitem7 = xmldoc.CreateElement("Str_Time");
                xmlitem7.InnerText = t.Str_Time.ToString();
                xmltag.AppendChild(xmlitem7);

                xmlroot.AppendChild(xmltag);
                xmldoc.Save(_path);
            }
            catch (Exception ex)
            {
                // Save is the last step, so a failure in any earlier step returns 0 with the file
                // left as it was.
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Identical to the public overload except that j is written as MId: j = 5 with t.MId = 2
        /// gives &lt;MId&gt;5&lt;/MId&gt;.
        /// </summary>
        protected override int AddItem(int j, Mode1 t)
        {            
            try
            {
                xmldoc.XmlResolver = null;
                xmldoc.Load(_path);

                XmlNode xmlroot = xmldoc.SelectSingleNode(_rootname);
                XmlElement xmltag = xmldoc.CreateElement("meeting");

                XmlElement xmlitem1 = xmldoc.CreateElement("MId");
                xmlitem1.InnerText = j.ToString();
                xmltag.AppendChild(xmlitem1);

                XmlElement xmlitem2 = xmldoc.CreateElement("Id_H_2");
                xmlitem2.InnerText = t.Id_H_2.ToString();
                xmltag.AppendChild(xmlitem2);

                XmlElement xmlitem3 = xmldoc.CreateElement("Str_Num");
                xmlitem3.InnerText = t.Str_Num.ToString();
                xmltag.AppendChild(xmlitem3);

                XmlElement xmlitem4 = xmldoc.CreateElement("Str_Make");
                xmlitem4.InnerText = t.Str_Make.ToString();
                xmltag.AppendChild(xmlitem4);

                XmlElement xmlitem6 = xmldoc.CreateElement("Str_Address");
                xmlitem6.InnerText = t.Str_Address.ToString();
                xmltag.AppendChild(xmlitem6);

                XmlElement xmlitem7 = xmldoc.CreateElement("Str_Time");
                xmlitem7.InnerText = t.Str_Time.ToString();
                xmltag.AppendChild(xmlitem7);

                xmlroot.AppendChild(xmltag);
                xmldoc.Save(_path);
            }
            catch (Exception ex)
            {
                return 0;
            }
            return 1;
        }

        protected override Mode1 CreateModel(XmlNode xmlnode)
        {         
            Mode1 da = new Mode1();
            // A missing child yields null and throws NullReferenceException, and non-integer text
            // makes int.Parse throw FormatException; neither is caught here.
            da.MId = int.Parse(xmlnode["MId"].InnerText);
            da.Id_H_2 = int.Parse(xmlnode["Id_H_2"].InnerText);
            da.Str_Address = xmlnode["Str_Address"].InnerText;
            da.Str_Make = xmlnode["Str_Make"].InnerText;
            da.Str_Num = xmlnode["Str_Num"].InnerText;
            da.Str_Time = xmlnode["Str_Time"].InnerText;
            return da;
        }
    }
}
