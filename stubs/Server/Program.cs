// Stand-in for the servers this program talks to (see README, "Stand-ins"), on 127.0.0.1:5187:
//  - the firm's API (ApiUrl): FirmaHizmet/KullaniciAcmaSign, FirmaHizmetAktivasyonList, FirmaHizmetAktivasyon,
//    answering from data/firms.json and signing with the integrator key made at setup;
//  - the integration service (GibServisUrl): SOAP SendUserAccountXml, answered as MTOM;
//  - the e-belge application portal: api/v1/efaturabasvuru/basvuruSorgula, from data/basvuru.json.
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Xml;

var state = Environment.GetEnvironmentVariable("STUBS_STATE");
var data = Environment.GetEnvironmentVariable("STUBS_DATA");
var firms = JsonNode.Parse(File.ReadAllText(Path.Combine(data, "firms.json"))).AsObject();
var basvuru = JsonNode.Parse(File.ReadAllText(Path.Combine(data, "basvuru.json"))).AsObject();
var integrator = X509CertificateLoader.LoadPkcs12FromFile(Path.Combine(state, "integrator.pfx"), "");
var received = Directory.CreateDirectory(Path.Combine(state, "integration")).FullName;
var openAccounts = new HashSet<string>(); // accounts the integration service has opened since it started

var listener = new HttpListener();
listener.Prefixes.Add("http://127.0.0.1:5187/");
listener.Start();
while (true)
{
    var context = listener.GetContext();
    try { Handle(context); }
    catch (Exception ex) { Reply(context, 500, "text/plain", ex.Message); }
}

void Handle(HttpListenerContext context)
{
    var body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
    var path = context.Request.Url.AbsolutePath;
    Console.WriteLine(path);
    if (path == "/IntegrationService.svc") { SendUserAccountXml(context, body); return; }
    if (path == "/api/v1/efaturabasvuru/basvuruSorgula") { BasvuruSorgula(context, body); return; }
    var request = JsonNode.Parse(body).AsObject();
    var key = (string)Field(request, "key");
    var firm = key != null && firms.ContainsKey(key) ? firms[key] : null;
    if (firm == null) { Json(context, new { status = false, message = "Firma anahtarı geçersiz: " + key }); return; }
    var rows = firm["Aktivasyonlar"].AsArray();
    switch (path)
    {
        case "/api/FirmaHizmet/KullaniciAcmaSign":
            var document = new XmlDocument { PreserveWhitespace = true };
            document.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String((string)Field(request, "d"))));
            Json(context, new { status = true, data = Encoding.UTF8.GetBytes(SignEnveloped(document)) });
            break;
        case "/api/FirmaHizmet/FirmaHizmetAktivasyonList":
            Json(context, new { status = true, data = rows.Select(Row) });
            break;
        case "/api/FirmaHizmet/FirmaHizmetAktivasyon":
            var results = Field(request, "FirmaHizmetAktivasyonRequestDtoList").AsArray();
            foreach (var result in results)
            {
                var row = rows.First(r => (string)r["Id"] == (string)Field(result.AsObject(), "FirmaHizmetId"));
                // Opened or closed, as the element type of the envelope that was sent says.
                var zip = (string)Field(result.AsObject(), "AktivasyonFileZipBase64");
                var sent = string.IsNullOrEmpty(zip) ? null : ReadEnvelope(zip, out _).GetElementsByTagName("ElementType")[0]?.InnerText;
                row["Durum"] = !(bool)Field(result.AsObject(), "IsSuccess") ? "Hata" : sent == "CANCELUSERACCOUNT" ? "Kapalı" : "Açık";
                row["Tarih"] = (string)Field(result.AsObject(), "AktivasyonDate");
                row["Sonuc"] = (string)Field(result.AsObject(), "ResultMessage");
                File.AppendAllText(Path.Combine(state, "aktivasyon.log"), result.ToJsonString() + "\n");
            }
            Json(context, new { status = true, message = results.Count + " sonuç kaydedildi." });
            break;
        default:
            Reply(context, 404, "text/plain", "bulunamadı");
            break;
    }
}

// A row of the list as FirmaHizmetAktivasyonItemDto; its state follows the last recorded result.
object Row(JsonNode row)
{
    var durum = (string)row["Durum"] ?? "Kapalı";
    return new
    {
        Id = (string)row["Id"], HizmetLisansId = (string)row["HizmetLisansId"], HizmetLisansAd = (string)row["HizmetLisansAd"],
        MailAdres = (string)row["MailAdres"], IsPostaKutusu = (bool)row["IsPostaKutusu"], FirmaAd = (string)row.Parent.Parent["FirmaAd"],
        AktivasyonDurumId = durum == "Açık" ? "11111111-1111-1111-1111-111111111111" : durum == "Hata" ? "33333333-3333-3333-3333-333333333333" : "22222222-2222-2222-2222-222222222222",
        AktivasyonDurumAd = durum, AktivasyonTarihi = (string)row["Tarih"]
    };
}

// Signs the document with the integrator's key in place of its empty ds:Signature placeholder.
string SignEnveloped(XmlDocument document)
{
    var placeholder = document.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl).Cast<XmlElement>().First(e => !e.HasChildNodes);
    var signedXml = new SignedXml(document) { SigningKey = integrator.GetRSAPrivateKey() };
    signedXml.Signature.Id = "Signature-" + Guid.NewGuid();
    signedXml.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;
    var reference = new Reference("") { DigestMethod = SignedXml.XmlDsigSHA256Url };
    reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
    reference.AddTransform(new XmlDsigExcC14NTransform());
    signedXml.AddReference(reference);
    signedXml.KeyInfo.AddClause(new KeyInfoX509Data(integrator));
    var parent = placeholder.ParentNode;
    parent.RemoveChild(placeholder);
    signedXml.ComputeSignature();
    parent.AppendChild(document.ImportNode(signedXml.GetXml(), true));
    return document.OuterXml;
}

// The integration service: unzips the envelope, checks its package against its element list,
// keeps it by envelope id, and answers with what it found.
void SendUserAccountXml(HttpListenerContext context, string body)
{
    var soap = new XmlDocument();
    var start = body.IndexOf("<s:Envelope", StringComparison.Ordinal);
    soap.LoadXml(body.Substring(start, body.IndexOf("</s:Envelope>", StringComparison.Ordinal) + "</s:Envelope>".Length - start));
    var zipBase64 = soap.GetElementsByTagName("SignedXmlByteArrayZip", "http://schemas.datacontract.org/2004/07/GibService.Business.Dtos.RequestDtos")[0]?.InnerText;
    var envelopeId = soap.GetElementsByTagName("envelopeId", "http://tempuri.org/")[0]?.InnerText;
    bool ok; string message;
    try
    {
        var envelope = ReadEnvelope(zipBase64, out var entryName);
        var type = envelope.GetElementsByTagName("ElementType")[0]?.InnerText;
        var count = envelope.GetElementsByTagName("ElementCount")[0]?.InnerText;
        var elements = envelope.GetElementsByTagName("ElementList")[0].ChildNodes.OfType<XmlElement>().ToList();
        var expected = type == "PROCESSUSERACCOUNT" ? "ProcessUserAccount" : type == "CANCELUSERACCOUNT" ? "CancelUserAccount" : null;
        if (entryName != envelopeId + ".xml" || envelope.GetElementsByTagName("InstanceIdentifier", "http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")[0]?.InnerText != envelopeId)
            (ok, message) = (false, "Zarf kimliği " + envelopeId + " zarftaki ve dosya adındaki ile uyuşmuyor.");
        else if (expected == null || count != elements.Count.ToString() || elements.Any(e => e.LocalName != expected))
            (ok, message) = (false, "Zarf " + envelopeId + ": ElementType " + type + " / ElementCount " + count + " ile ElementList (" + string.Join(",", elements.Select(e => e.LocalName)) + ") uyuşmuyor.");
        else if (elements.Any(e => e.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl).Count < 2))
            (ok, message) = (false, "Zarf " + envelopeId + ": " + expected + " imzası ve mali mühür/kart sayaç imzası eksik.");
        else if (Accounts(elements[0]).FirstOrDefault(a => openAccounts.Contains(a) != (type == "CANCELUSERACCOUNT")) is string account)
            (ok, message) = (false, "Zarf " + envelopeId + ": " + account + " hesabı " + (type == "CANCELUSERACCOUNT" ? "açık değil." : "zaten açık."));
        else
        {
            foreach (var a in Accounts(elements[0])) { if (type == "CANCELUSERACCOUNT") openAccounts.Remove(a); else openAccounts.Add(a); }
            envelope.Save(Path.Combine(received, envelopeId + ".xml"));
            (ok, message) = (true, "Zarf " + envelopeId + " alındı: " + count + " " + type + ".");
        }
    }
    catch (Exception ex) { (ok, message) = (false, "Zarf " + envelopeId + " okunamadı: " + ex.Message); }
    var reply = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><SendUserAccountXmlResponse xmlns=\"http://tempuri.org/\">"
        + "<SendUserAccountXmlResult xmlns:a=\"http://schemas.datacontract.org/2004/07/GibService.Business.Dtos.ResponseDtos\" xmlns:i=\"http://www.w3.org/2001/XMLSchema-instance\">"
        + "<a:IsSuccess>" + (ok ? "true" : "false") + "</a:IsSuccess><a:Message>" + System.Security.SecurityElement.Escape(message) + "</a:Message></SendUserAccountXmlResult></SendUserAccountXmlResponse></s:Body></s:Envelope>";
    var boundary = "uuid:" + Guid.NewGuid() + "+id=1";
    Reply(context, 200, "multipart/related; type=\"application/xop+xml\"; start=\"<http://tempuri.org/0>\"; boundary=\"" + boundary + "\"; start-info=\"text/xml\"",
        "--" + boundary + "\r\nContent-ID: <http://tempuri.org/0>\r\nContent-Transfer-Encoding: 8bit\r\nContent-Type: application/xop+xml;charset=utf-8;type=\"text/xml\"\r\n\r\n" + reply + "\r\n--" + boundary + "--\r\n");
}

// The accounts a user document names: TCKN/VKN, option code and label.
static IEnumerable<string> Accounts(XmlElement document) => document.GetElementsByTagName("UserAccount", "http://www.hr-xml.org/3").OfType<XmlElement>()
    .Select(a => string.Join(" ", new[] { "UserID", "UserOptionCode", "WorkScopeCode" }.Select(n => a.GetElementsByTagName(n, "http://www.hr-xml.org/3")[0]?.InnerText)).Trim());

// The one envelope in a zip sent as base64, and the name of its entry.
static XmlDocument ReadEnvelope(string zipBase64, out string entryName)
{
    using var zip = new ZipArchive(new MemoryStream(Convert.FromBase64String(zipBase64)));
    var entry = zip.Entries.Single();
    entryName = entry.Name;
    var envelope = new XmlDocument { PreserveWhitespace = true };
    using (var stream = entry.Open()) envelope.Load(stream);
    return envelope;
}

// The e-belge portal: the application of a TCKN/VKN that its data file holds.
void BasvuruSorgula(HttpListenerContext context, string body)
{
    var value = (string)JsonNode.Parse(body)["value"];
    if (value == null || !(value.Length == 10 || value.Length == 11) || !value.All(char.IsDigit))
        Reply(context, 400, "application/json", JsonSerializer.Serialize(new { Status = "0", Message = "Geçersiz TCKN/VKN: " + value }));
    else if (basvuru.ContainsKey(value))
        Json(context, new { Status = "1", Message = "İşlem başarılı.", Result = basvuru[value].ToJsonString() });
    else
        Json(context, new { Status = "0", Message = value + " için başvuru bulunamadı.", Result = (string)null });
}

static JsonNode Field(JsonObject o, string name) => o.FirstOrDefault(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase)).Value;

static void Json(HttpListenerContext context, object value) => Reply(context, 200, "application/json", JsonSerializer.Serialize(value));

static void Reply(HttpListenerContext context, int status, string contentType, string text)
{
    var bytes = Encoding.UTF8.GetBytes(text);
    context.Response.StatusCode = status;
    context.Response.ContentType = contentType;
    context.Response.OutputStream.Write(bytes);
    context.Response.Close();
}
