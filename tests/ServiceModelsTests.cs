/*
 * Checks the JSON shape of the service models through the generated context: a request read with a
 * string parameter map, and a response written with the exact field order and the null or zero
 * defaults that the assertions fix.
 */
using System.Text.Json;
using Xunit;

namespace WorkingVPNService
{
    public class ServiceModelsTests
    {
        [Fact]
        public void ReadsRequest()
        {
            var request = JsonSerializer.Deserialize("""{"action":"a","parameters":{"k":"v","n":"1"}}""", OutlineJsonContext.Default.ServiceRequest);
            Assert.Equal("a", request.action);
            Assert.Equal("v", request.parameters["k"]);
            Assert.Equal("1", request.parameters["n"]);
        }

        [Fact]
        public void WritesFailedResponseWithoutVersion()
        {
            var response = new ServiceResponse { action = "a", statusCode = (int)ErrorCode.GenericFailure, errorMessage = "e" };
            // Unset connectionStatus and gatewayAdapterIndex still appear as 0 and null, while
            // unset version and capabilities are left out entirely.
            Assert.Equal(
                """{"action":"a","statusCode":1,"errorMessage":"e","connectionStatus":0,"gatewayAdapterIndex":null}""",
                JsonSerializer.Serialize(response, OutlineJsonContext.Default.ServiceResponse));
        }

        [Fact]
        public void WritesVersionAndCapabilitiesOnceSet()
        {
            var response = new ServiceResponse { version = 2, capabilities = new[] { "c" } };
            // EndsWith checks that these two fields come after all the others once they are set.
            Assert.EndsWith(
                ""","version":2,"capabilities":["c"]}""",
                JsonSerializer.Serialize(response, OutlineJsonContext.Default.ServiceResponse));
        }
    }
}
