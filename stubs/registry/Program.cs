// Stand-in for the registry web service (BEPTMobileService), whose server can't be reached from
// here: answers the five SOAP 1.1 lookups from products.txt, one product a line:
// GTIN;name;variant;manufacturer;certificate;ggr. An unknown GTIN gives an empty string.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace Registry
{
    public static class Program
    {
        private static readonly XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace tempuri = "http://tempuri.org/";
        private static readonly string[] operations = { "getFunctionalnameByGTIN", "getVariantByGTIN",
            "getManufactorByGTIN", "getCertificateByGTIN", "getGgrByGTIN" };

        public static void Main(string[] args)
        {
            string products = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "products.txt");
            Dictionary<string, string[]> registry = File.ReadAllLines(products, Encoding.UTF8)
                .Where(line => line.Trim().Length > 0)
                .Select(line => line.Split(';'))
                .ToDictionary(fields => fields[0]);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(args.Length > 0 ? args[0] : "http://localhost:8077/");
            listener.Start();
            Console.WriteLine("Registry stand-in at " + listener.Prefixes.First());
            while(true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    answer(context, registry);
                }
                catch(Exception ex)
                {
                    context.Response.StatusCode = 500;
                    Console.WriteLine(ex.Message);
                }
                context.Response.Close();
            }
        }

        private static void answer(HttpListenerContext context, Dictionary<string, string[]> registry)
        {
            XElement call = XDocument.Load(context.Request.InputStream).Root.Element(soap + "Body").Elements().First();
            string operation = call.Name.LocalName;
            int field = Array.IndexOf(operations, operation) + 1;
            if(field == 0)
            {
                throw new ArgumentException("Unknown operation " + operation);
            }
            string[] product;
            registry.TryGetValue((string)call.Element(tempuri + "GTIN") ?? "", out product);
            XElement body = new XElement(tempuri + operation + "Response",
                new XElement(tempuri + operation + "Result", product == null ? "" : product[field]));
            XElement envelope = new XElement(soap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "soap", soap), new XElement(soap + "Body", body));
            context.Response.ContentType = "text/xml; charset=utf-8";
            byte[] bytes = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
