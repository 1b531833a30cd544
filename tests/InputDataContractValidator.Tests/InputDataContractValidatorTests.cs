/*
 * Runs the validator program's entry point against the stub contract assembly and checks the
 * printed JSON type map, then checks its type-name mapping directly for single names.
 */
using System;
using System.IO;
using Microsoft.VisualStudio.TestService.Common;
using Newtonsoft.Json.Linq;
using Xunit;

namespace ConsoleApp8.Tests
{
    public class InputDataContractValidatorTests
    {
        [Fact]
        public void MainPrintsTheContractOfTheAssembly()
        {
            var output = new StringWriter();
            // Captures what Main prints so it can be parsed below.
            Console.SetOut(output);
            string path = typeof(InputDataContract).Assembly.Location;
            // The outer object[] holds Main's single string[] argument; without it, Invoke would
            // treat the strings as separate parameters.
            typeof(InputDataContractValidator).Assembly.EntryPoint.Invoke(null, new object[] { new[] { path } });

            JObject expected = JObject.Parse(@"{
                ""RunName"": ""string"", ""Retries"": ""number"", ""Timeout"": ""number"",
                ""Parallel"": ""boolean"", ""Seed"": ""Int64"", ""Sources"": ""string[]"",
                ""Settings"": { ""Ports"": ""number[]"" } }");
            // Both sides are reparsed and reformatted, so whitespace does not matter but property
            // order does.
            Assert.Equal(expected.ToString(), JObject.Parse(output.ToString()).ToString());
        }

        [Theory]
        [InlineData("Int32", "number")]
        [InlineData("Double", "number")]
        [InlineData("Boolean", "boolean")]
        [InlineData("String", "string")]
        [InlineData("Int64", "Int64")]
        public void ResolveDataTypesMapsToTypeScript(string typeName, string expected)
        {
            Assert.Equal(expected, InputDataContractValidator.ResolveDataTypes(typeName));
        }
    }
}
