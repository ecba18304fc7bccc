using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace LansaNex
{
    /// <summary>
    /// Carries commands to the fiscal device server over HTTP.
    /// Exchange: each command is one POST to ServerAddress whose body is
    /// &lt;Command Name="..."&gt;&lt;Arg Name="..." Value="..."/&gt;...&lt;/Command&gt;. The server
    /// answers with &lt;Answer&gt;&lt;Res Name="..." Value="..."/&gt;...&lt;/Answer&gt; (a single value
    /// as the first Res, a server call's text as the element's text), or with
    /// &lt;Answer Error="SErrorType name" STE1="n" STE2="n"&gt;message&lt;/Answer&gt;.
    /// Values are invariant text: an Option enum as its characters (one or two ASCII codes, low
    /// byte first), a DateTime as dd-MM-yyyy HH:mm:ss, a bool as 1 or 0, a byte[] as Base64.
    /// A null argument is left out. Server calls are the commands ServerSetDeviceTcpSettings,
    /// ServerSetDeviceSerialPortSettings, ServerCloseDeviceConnection and SendDefinitions.
    /// </summary>
    public class FPcore
    {
        private const string DateTimeFormat = "dd-MM-yyyy HH:mm:ss";

        public string ServerAddress { get; set; }
        public bool useDebugOutput { get; set; }
        public int VersionDef { get; protected set; }
        public int VersionCore => 1;

        public string SendDefinitions(XElement definitions)
            => Do("SendDefinitions", new object[] { "Defs", definitions.ToString(SaveOptions.DisableFormatting) }).Value;

        public string ServerSetDeviceTcpSettings(string address, int port, string password)
            => Do("ServerSetDeviceTcpSettings", new object[] { "Address", address, "Port", port, "Password", password }).Value;

        public string ServerSetDeviceSerialPortSettings(string serialPort, int baudRate)
            => Do("ServerSetDeviceSerialPortSettings", new object[] { "SerialPort", serialPort, "BaudRate", baudRate }).Value;

        public string ServerCloseDeviceConnection()
            => Do("ServerCloseDeviceConnection", new object[] { }).Value;

        /// <summary>
        /// Sends one command with its name/value pairs and returns the server's Answer element.
        /// </summary>
        public XElement Do(string commandName, object[] nameValuePairs)
        {
            var command = new XElement("Command", new XAttribute("Name", commandName));
            for (int i = 0; i + 1 < nameValuePairs.Length; i += 2)
            {
                if (nameValuePairs[i + 1] != null)
                {
                    command.Add(new XElement("Arg", new XAttribute("Name", nameValuePairs[i]), new XAttribute("Value", ToText(nameValuePairs[i + 1]))));
                }
            }
            Debug("FPcore request: " + command);
            string text;
            try
            {
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                    text = client.UploadString(ServerAddress, command.ToString());
                }
            }
            catch (WebException ex)
            {
                throw new SException(SErrorType.HTTP_ProtocolError, ex.Message, inner: ex);
            }
            Debug("FPcore answer: " + text);
            XElement answer;
            try
            {
                answer = XElement.Parse(text);
            }
            catch (XmlException ex)
            {
                throw new SException(SErrorType.HTTP_ProtocolError, ex.Message, inner: ex);
            }
            if (answer.Name != "Answer")
            {
                throw new SException(SErrorType.HTTP_ProtocolError, "Unexpected answer from the server: " + answer.Name);
            }
            var error = (string)answer.Attribute("Error");
            if (error != null)
            {
                if (!Enum.TryParse(error, out SErrorType errType))
                {
                    errType = SErrorType.FAIL;
                }
                throw new SException(errType, answer.Value, (int?)answer.Attribute("STE1") ?? 0, (int?)answer.Attribute("STE2") ?? 0);
            }
            return answer;
        }

        /// <summary>
        /// Maps an answer into a result class (each property from the Res of the same name) or a
        /// single value (the first Res).
        /// </summary>
        public T CreateRes<T>(XElement answer)
        {
            var results = answer.Elements("Res").ToList();
            if (IsValue(typeof(T)))
            {
                return (T)FromText(results.Select(r => (string)r.Attribute("Value")).FirstOrDefault(), typeof(T));
            }
            var res = Activator.CreateInstance<T>();
            foreach (var property in typeof(T).GetProperties())
            {
                var value = results.FirstOrDefault(r => (string)r.Attribute("Name") == property.Name);
                if (value != null)
                {
                    property.SetValue(res, FromText((string)value.Attribute("Value"), property.PropertyType));
                }
            }
            return res;
        }

        private static bool IsValue(Type type)
            => type == typeof(string) || type == typeof(decimal) || type == typeof(bool) || type == typeof(DateTime) || type == typeof(byte[]) || type.IsEnum;

        public static string ToText(object value)
        {
            switch (value)
            {
                case Enum option:
                    var code = Convert.ToInt32(option);
                    var text = new StringBuilder();
                    for (; code != 0; code >>= 8)
                    {
                        text.Append((char)(code & 0xFF));
                    }
                    return text.ToString();
                case DateTime dateTime:
                    return dateTime.ToString(DateTimeFormat, CultureInfo.InvariantCulture);
                case bool flag:
                    return flag ? "1" : "0";
                case byte[] bytes:
                    return Convert.ToBase64String(bytes);
                default:
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        public static object FromText(string text, Type type)
        {
            try
            {
                if (type == typeof(string))
                    return text;
                if (type == typeof(decimal))
                    return decimal.Parse(text, NumberStyles.Number, CultureInfo.InvariantCulture);
                if (type == typeof(bool))
                    return text == "1";
                if (type == typeof(DateTime))
                    return DateTime.ParseExact(text, DateTimeFormat, CultureInfo.InvariantCulture);
                if (type == typeof(byte[]))
                    return Convert.FromBase64String(text);
                return Enum.ToObject(type, text.Select((c, i) => c << (8 * i)).Sum());
            }
            catch (Exception ex) when (ex is FormatException || ex is ArgumentNullException)
            {
                throw new SException(SErrorType.HTTP_ProtocolError, $"Answer value '{text}' is not a {type.Name}.", inner: ex);
            }
        }

        private void Debug(string text)
        {
            if (useDebugOutput)
            {
                Trace.WriteLine(text);
            }
        }
    }
}
