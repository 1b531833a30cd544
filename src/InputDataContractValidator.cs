/*
 * Loads an assembly from the first command-line argument, looks up one named type, and prints a
 * JSON object that describes its public properties using TypeScript-style type names.
 * ConvertTypeToJson walks the properties, recursing into property types from the same namespace as
 * nested objects, writing IList properties as arrays, and mapping other type names through
 * ResolveDataTypes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json.Linq;
using System.Collections;

namespace ConsoleApp8
{
    public class InputDataContractValidator
    {
        static void Main(string[] args)
        {
            Assembly assembly = Assembly.LoadFrom(args[0]);
            Type type = assembly.GetType("Microsoft.VisualStudio.TestService.Common.InputDataContract");
            JObject jsonForBackend = ConvertTypeToJson(type, null);
            Console.WriteLine(jsonForBackend.ToString());
        }

        public static JObject ConvertTypeToJson(Type type, JObject jsonRepresentation)
        {
            PropertyInfo[] propertyInfos = type.GetProperties();
            // Each call starts from a fresh JObject, whatever was passed in.
            jsonRepresentation = new JObject();
            foreach (var item in propertyInfos)
            {
                if (String.Equals(item.PropertyType.Namespace,
                  "Microsoft.VisualStudio.TestService.Common",
                  StringComparison.OrdinalIgnoreCase))
                {
                    // Each nested type from this namespace becomes a nested JSON object built by
                    // the same method.
                    jsonRepresentation.Add(item.Name, ConvertTypeToJson(item.PropertyType, jsonRepresentation));
                }
                else if (item.PropertyType.Name == "IList`1")
                {
                    Type genericTypeArg = item.PropertyType.GetGenericArguments()[0];
                    // An IList<Int32> property becomes "number[]".
                    jsonRepresentation.Add(item.Name, $"{ResolveDataTypes(genericTypeArg.Name)}[]");
                }
                else
                {
                    jsonRepresentation.Add(item.Name, ResolveDataTypes(item.PropertyType.Name));
                }
            }
            return jsonRepresentation;
        }

        //Resolve type names according to TypeScript notations

        public static string ResolveDataTypes(string typeName)
        {
            switch (typeName)
            {
                case "Int32":
                case "Double":
                    return "number";                                        

                case "Boolean":
                    return "boolean";                    

                case "String":
                    return "string";

                default:
                    // Names not matched above, such as Int64 or DateTime, are returned unchanged.
                    return typeName;
            }
        }
    }
}
