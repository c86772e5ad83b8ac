using System.Collections.Generic;
using GalroNex.Pantheon.Configuration;
using GalroNex.Pantheon.Configuration.Core;
using Xunit;

namespace Pantheon.Tests {
    public class ConfigurationTests {
        [Fact]
        public void AbsentKeyThrowsTheConfigurationsOwnException() {
            var builder = new ConfigurationBuilder();
            builder.Add("RestApi_BaseAddress", "http://127.0.0.1:5080/");

            IConfiguration configuration = builder.Build();

            Assert.Equal("http://127.0.0.1:5080/", configuration.GetString("RestApi_BaseAddress"));
            var error = Assert.Throws<InvalidConfigurationKeyException>(() => configuration.GetString("Missing"));
            Assert.Equal("Missing", error.Key);
        }

        [Fact]
        public void LaterValuesReplaceEarlierOnesEvenAfterBuild() {
            var builder = new ConfigurationBuilder();
            builder.Add("Key", "first");
            IConfiguration configuration = builder.Build();

            builder.Add(new Dictionary<string, string> { ["Key"] = "second" });

            Assert.Equal("second", configuration.GetString("Key"));
        }
    }
}
