/*
 * Reads and writes fields and properties, and calls methods, on an object by name through
 * reflection. Every lookup uses the same flags, so it finds public and non-public, instance and
 * static members declared on the object's runtime type itself. The setters first convert the given
 * value to the member's type.
 */
using System;
using System.Text;
using System.Reflection;

/// <summary>
/// 包含静态的操作成员变量和成员属性的助手类
/// </summary>
namespace WpfApplication13
{
    public sealed class ReflectionUtil
    {
        /// <summary>
        /// Private so no instance can be made; every member is static.
        /// </summary>
        private ReflectionUtil()
        {
        }

        /// <summary>
        /// DeclaredOnly excludes members inherited from base classes, so a name declared only on a
        /// parent type is not found through a derived object.
        /// </summary>
        static BindingFlags bindingFlags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// 改变任何指定对象参数的方法
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="methodName"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static object InvokeMethod(object obj, string methodName, object[] args)
        {
            Type t = obj.GetType();

            // No binder is passed, so the default binder matches the arguments to overloads; a
            // name that matches no method throws.
            return t.InvokeMember(methodName,
                                    bindingFlags | BindingFlags.InvokeMethod,
                                    null,
                                    obj,
                                    args);
        }

        /// <summary>
        /// 改变任何指定对象参数的Field
        /// </summary>
        /// <param name="obj">类的实例</param>
        /// <param name="name">类的Field</param>
        /// <param name="value">实例Field的值</param>
        public static void SetField(object obj, string name, object value)
        {
            FieldInfo fieldInfo = obj.GetType().GetField(name, bindingFlags);
            // A name that is not found leaves fieldInfo null and this line throws.
            // Convert.ChangeType turns, for example, the string "42" into 42 for an int field, and
            // throws for values it cannot convert.
            object val = Convert.ChangeType(value, fieldInfo.FieldType);
            fieldInfo.SetValue(obj, val);
        }

        /// <summary>
        /// 得到指定对象参数的Field的Value值
        /// </summary>
        /// <param name="name">Field的名称</param>
        /// <param name="obj">field所属的类的实例</param>
        /// <returns></returns>
        public static object GetField(object obj, string name)
        {
            FieldInfo fieldInfo = obj.GetType().GetField(name, bindingFlags);
            return fieldInfo.GetValue(obj);
        }

        /// <summary>
        /// 改变任何指定对象参数的Attributes
        /// </summary>
        /// <param name="obj">类的实例</param>
        /// <param name="name">类的Attribiute</param>
        /// <param name="value">实例Attribute的值</param>
        public static void SetProperty(object obj, string name, object value)
        {
            PropertyInfo propInfo = obj.GetType().GetProperty(name, bindingFlags);
            object val = Convert.ChangeType(value, propInfo.PropertyType);
            propInfo.SetValue(obj, val, null);
        }

        /// <summary>
        /// 得到指定对象参数的Property的Value值
        /// </summary>
        /// <param name="name">Propety的名称</param>
        /// <param name="obj">Propety所属的类的实例</param>
        /// <returns></returns>
        public static object GetProperty(object obj, string name)
        {
            PropertyInfo pinfo = obj.GetType().GetProperty(name, bindingFlags);
            return pinfo.GetValue(obj, null);
        }

        /// <summary>
        /// 得到指定类的所有的属性的名称和他们的值
        /// </summary>
        /// <param name="obj">类型为T的实例</param>
        /// <returns></returns>
        public static string GetProperties(object obj)
        {
            StringBuilder strResult = new StringBuilder();

            PropertyInfo[] pinfo = obj.GetType().GetProperties(bindingFlags);
            foreach (PropertyInfo info in pinfo)
            {
                strResult.Append(info.Name);
                strResult.Append(":");
                // Each property gives one line such as Count:3; a null value appends nothing,
                // leaving the name and colon followed by the line break.
                strResult.Append(info.GetValue(obj, null));
                strResult.Append("\r\n");
            }
            return strResult.ToString();
        }
    }
}
