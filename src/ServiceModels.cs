/*
 * Defines the JSON messages the service exchanges: a request with an action name and string
 * parameters, and a response with status, error text, connection state, gateway adapter index, and
 * optional version data. Both types are registered with a source-generated serializer context so
 * that serialization works without runtime reflection.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace WorkingVPNService
{
    // メッセージの基本構造
    class ServiceRequest
    {
        [JsonPropertyName("action")]
        public string action { get; set; }
        
        /// <summary>
        /// Every parameter value is a string; if the JSON has no parameters field, this property
        /// stays null.
        /// </summary>
        [JsonPropertyName("parameters")]
        public Dictionary<string, string> parameters { get; set; }
    }
    
    class ServiceResponse
    {
        [JsonPropertyName("action")]
        public string action { get; set; }
        
        [JsonPropertyName("statusCode")]
        public int statusCode { get; set; } // 0=成功, ≠0=エラー
        
        [JsonPropertyName("errorMessage")]
        public string errorMessage { get; set; }
        
        [JsonPropertyName("connectionStatus")]
        public int connectionStatus { get; set; } // 0=切断, 1=接続中, 2=接続完了
        
        [JsonPropertyName("gatewayAdapterIndex")]
        public string gatewayAdapterIndex { get; set; } // ゲートウェイアダプタインデックス
        
        /// <summary>
        /// Being nullable lets the ignore condition drop the field when no version is set.
        /// </summary>
        [JsonPropertyName("version")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)] // GetVersion以外では省略
        public int? version { get; set; } // サービスバージョン（整数）
        
        [JsonPropertyName("capabilities")]
        [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)] // GetVersion以外では省略
        public string[] capabilities { get; set; } // サービス機能リスト
    }

    // Native AOT対応のJSON Source Generator Context
    [JsonSerializable(typeof(ServiceRequest))]
    [JsonSerializable(typeof(ServiceResponse))]
    internal partial class OutlineJsonContext : JsonSerializerContext
    {
    }
}
