/*
 * Builds the console command table in a static constructor by reflecting over DeviceCommand's
 * public methods, then serves it to the UI as dropdown names, per-command parameter type names,
 * and execution. A method with parameters is keyed as name plus "+" plus the parameter count, such
 * as "AddItem+1"; a method with none is keyed by its bare name. Keys must be unique, or
 * Dictionary.Add throws. Running a command parses the text parameters by their recorded type names
 * and invokes the method on a new DeviceCommand.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.UI;
using Universal.MireTor;


namespace Universal.MireTor
{
    public class DeviceConsoleCommandData
    {
        public MethodInfo method;
        public ParameterInfo[] parameterList;
        public List<Type> paramType = new List<Type>();
        public List<string> paramTypeDescription = new List<string>();
    }
    public class DeviceConsoleUitl
    {
        public static Dictionary<string, DeviceConsoleCommandData> commandDict = new Dictionary<string, DeviceConsoleCommandData>();

        static DeviceConsoleUitl()
        {
            MethodInfo[] methods = typeof(DeviceCommand).GetMethods();
            // Leaves out the last four entries of the array GetMethods returns.
            for (int i = 0; i < methods.Length - 4; i++)
            {
                DeviceConsoleCommandData data = new DeviceConsoleCommandData();
                data.method = methods[i];
                data.parameterList = methods[i].GetParameters();
                if (data.parameterList.Length > 0)
                {
                    foreach (var parameter in data.parameterList)
                    {
                        data.paramType.Add(parameter.ParameterType);

                        
                        // Only int, string and float get a description. Other types add none, so
                        // the description list can be shorter than the parameter list.
                        if (parameter.ParameterType == typeof(int))
                        {
                            data.paramTypeDescription.Add("int");
                        }
                        if (parameter.ParameterType == typeof(string))
                        {
                            data.paramTypeDescription.Add("string");
                        }
                        if (parameter.ParameterType == typeof(float))
                        {
                            data.paramTypeDescription.Add("float");
                        }
                    }

                    commandDict.Add(data.method.Name + "+" + data.parameterList.Length, data);
                }
                else
                {
                    commandDict.Add(data.method.Name, data);
                }
            }
        }
        public DeviceConsoleUitl()
        {


        }
        /// <summary>
        /// 生成一个下拉列表数据
        /// </summary>
        /// <returns></returns>
        public static List<Dropdown.OptionData> GetCommandDropDownList()
        {
            List<Dropdown.OptionData> list = new List<Dropdown.OptionData>();
            foreach (var item in commandDict.Keys)
            {
                list.Add(new Dropdown.OptionData(item));
            }

            return list;
        }

        /// <summary>
        /// 通过命令来获得得到参数类型的列表
        /// </summary>
        /// <param name="cmdName"></param>
        public static List<string> GetParamTypeDescriptionList(string cmdName)
        {
            // An unknown name throws KeyNotFoundException.
            return commandDict[cmdName].paramTypeDescription;

        }

        public static void RunAndCheckCommand(string cmdName, string[] parames)
        {
            // A fresh instance is created for each call; static methods ignore it.
            commandDict[cmdName].method.Invoke(new DeviceCommand(), GetParamTypes(commandDict[cmdName].paramTypeDescription, parames).ToArray());

        }
        /// <summary>
        /// Walks the type names in order, so parames needs at least types.Count entries. Bad int or
        /// float text makes Parse throw FormatException.
        /// </summary>
        public static List<object> GetParamTypes(List<string> types, string[] parames)
        {
            List<object> param = new List<object>();
            for (int i = 0; i < types.Count; i++)
            {
                switch (types[i])
                {
                    case "int":
                        param.Add(int.Parse(parames[i]));
                        break;
                    case "string":
                        param.Add(parames[i]);
                        break;
                    case "float":
                        param.Add(float.Parse(parames[i]));
                        break;
                }
            }
            return param;
        }

        public static void CopyTextToClipboard(string condition)
        {
        }
    }
}
