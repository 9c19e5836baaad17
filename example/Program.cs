/*
 * Drives a request and response loop over standard input and output, using the generated JSON
 * context for both reading and writing.
 */
using System;
using System.Text.Json;

namespace WorkingVPNService
{
    // Reads one JSON request a line from standard input and answers each with a response.
    class Program
    {
        static void Main()
        {
            string line;
            // ReadLine returns null at end of input, and that ends the loop.
            while ((line = Console.ReadLine()) != null)
            {
                var response = new ServiceResponse();
                try
                {
                    var request = JsonSerializer.Deserialize(line, OutlineJsonContext.Default.ServiceRequest);
                    // The echo is written before the response, so a line that parses yields two
                    // output lines and a line that fails to parse yields only the response.
                    Console.WriteLine(JsonSerializer.Serialize(request, OutlineJsonContext.Default.ServiceRequest));
                    response.action = request.action;
                    response.statusCode = (int)ErrorCode.Success;
                }
                catch (JsonException e)
                {
                    response.statusCode = (int)ErrorCode.GenericFailure;
                    response.errorMessage = e.Message;
                }
                Console.WriteLine(JsonSerializer.Serialize(response, OutlineJsonContext.Default.ServiceResponse));
            }
        }
    }
}
