// Stand-in of the app's backend: the web host and its routes (REST calls under /rest, PDF files, chat and payment pages, the call relay).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace Server
{
    /// <summary>The fields of a call: query, then form (URL-encoded or multipart) or JSON body; uploaded files; the origin for links.</summary>
    public sealed class In
    {
        readonly Dictionary<string, string> _f = new();
        public IFormFileCollection Files;
        public string Origin;

        public string this[string key] => _f.TryGetValue(key, out var v) ? v ?? "" : "";
        public bool Has(string key) => _f.ContainsKey(key);
        public int Int(string key) => int.TryParse(this[key], out var v) ? v : 0;

        public static async Task<In> Read(HttpRequest r)
        {
            var i = new In { Origin = $"{r.Scheme}://{r.Host}" };
            foreach (var q in r.Query) i._f[q.Key] = q.Value.ToString();
            if (r.HasFormContentType)
            {
                var form = await r.ReadFormAsync();
                // The app's multipart posts turn a null property into the text "null".
                var multipart = r.ContentType.StartsWith("multipart/", StringComparison.OrdinalIgnoreCase);
                foreach (var kv in form) i._f[kv.Key] = multipart && kv.Value == "null" ? "" : kv.Value.ToString();
                i.Files = form.Files;
            }
            else if (r.ContentType?.Contains("json", StringComparison.OrdinalIgnoreCase) == true)
            {
                using var doc = await JsonDocument.ParseAsync(r.Body);
                foreach (var p in doc.RootElement.EnumerateObject())
                    i._f[p.Name] = p.Value.ValueKind == JsonValueKind.String ? p.Value.GetString() : p.Value.GetRawText();
            }
            return i;
        }
    }

    public static class ServerApp
    {
        static readonly JsonSerializerOptions Json = new() { IncludeFields = true, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
        static readonly FileExtensionContentTypeProvider Types = new();

        /// <summary>A built, not yet started host with a fresh store seeded from seed.json; the store is also a service.</summary>
        public static WebApplication Create(string[] args)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            var s = new Store(Path.Combine(AppContext.BaseDirectory, "seed.json"));
            builder.Services.AddSingleton(s);
            var app = builder.Build();

            // Answers {error, message, data}: success has an empty error; a refusal carries the message with its status.
            // Calls the app makes through RestSharp read the body only on 2xx, so their refusals keep status 200 (soft).
            void Api(string verb, string path, Func<In, object> h, bool soft = false, bool bare = false) =>
                app.MapMethods("/rest/" + path, new[] { verb }, async (HttpContext c) =>
                {
                    var f = await In.Read(c.Request);
                    lock (s)
                        try
                        {
                            var data = h(f);
                            return Results.Text(JsonSerializer.Serialize(bare ? data : new { error = "", message = "OK", data }, Json), "application/json");
                        }
                        catch (Fail x)
                        {
                            return Results.Text(JsonSerializer.Serialize(new { error = x.Message, message = x.Message, data = (object)null }, Json),
                                "application/json", statusCode: soft ? 200 : x.Status);
                        }
                });

            Api("POST", "customers/login", s.Login);
            Api("POST", "customers/insert_customer", s.Register);
            Api("POST", "customers/send_facebook_user_token", s.FacebookLogin);
            Api("POST", "customers/register_facebook_user", s.FacebookRegister);
            Api("POST", "customers/change_password_by_email", s.ResetByMail);
            Api("POST", "customers/change_password", s.ChangePassword);
            Api("GET", "customers/customer_details", s.CustomerDetails);
            Api("POST", "customers/update_customer_details", s.UpdateCustomer);
            Api("POST", "customers/logout", s.Logout);
            Api("POST", "customers/delete_user_logo", s.DeleteLogo);
            Api("GET", "customers/search_zones_by_city_or_cap", s.Zones, bare: true);
            Api("GET", "customers/all_address", s.AllAddresses);
            Api("POST", "customers/insert_address", s.InsertAddress);
            Api("POST", "customers/update_address", s.UpdateAddress);
            Api("GET", "customers/all_deadlines", s.AllDeadlines);
            Api("POST", "customers/insert_deadline", s.InsertDeadline);
            Api("POST", "customers/update_deadline", s.UpdateDeadline);
            Api("GET", "customers/list_of_professionals", s.Professionals);
            Api("GET", "customers/list_of_professional_technicians", s.Technicians);
            Api("GET", "customers/list_of_professional_comments", s.Comments);
            Api("GET", "customers/chat_users_list", s.ChatUsers);
            Api("GET", "customers/get_user_agenda_rows", s.Agenda);
            Api("POST", "customers/create_quote_from_promotion", s.QuoteFromPromotion);
            Api("GET", "customers/documents_types", s.DocumentTypes);
            Api("GET", "customers/all_documents", s.AllDocuments);
            Api("GET", "customers/document_details", s.DocumentDetails);
            Api("POST", "customers/insert_document", f => s.SaveDocument(f, true));
            Api("POST", "customers/update_document", f => s.SaveDocument(f, false));
            Api("POST", "customers/delete_document", s.DeleteDocument);
            Api("GET", "customers/list_of_home_appliances", s.AllAppliances);
            Api("GET", "customers/list_of_home_appliance_types", s.ApplianceTypes);
            Api("GET", "customers/list_of_home_appliance_brands", s.ApplianceBrands);
            Api("POST", "customers/add_home_appliance", f => s.SaveAppliance(f, true), soft: true);
            Api("POST", "customers/update_home_appliance", f => s.SaveAppliance(f, false), soft: true);
            Api("POST", "scheduled_notifications/all_notifications", s.AllNotifications);
            Api("POST", "scheduled_notifications/notification_read", s.ReadNotification);
            Api("POST", "scheduled_notifications/update_notifications", s.LogPush, soft: true);
            Api("GET", "estimates/mobile_home_page_settings", s.Home);
            Api("GET", "estimates/mobile_home_page_settings_update_count", s.HomeCount);
            Api("GET", "estimates/all_services", s.Services, soft: true);
            Api("GET", "estimates/delivery_time_options", s.DeliveryTimes, soft: true);
            Api("GET", "estimates/item_relations", s.Relations, soft: true);
            Api("GET", "estimates/emergency_services", s.Emergency, soft: true);
            Api("POST", "estimates/insert_new_estimate", s.InsertEstimate);
            Api("POST", "estimates/insert_new_emergent_estimate", f => s.InsertEmergency(f, false));
            Api("POST", "estimates/insert_new_emergent_estimate_without_login", f => s.InsertEmergency(f, true));
            Api("GET", "estimates/all_estimates", s.AllEstimates);
            Api("GET", "estimates/estimate_details", s.EstimateDetails);
            Api("POST", "estimates/confirm_estimate", s.Confirm);
            Api("POST", "estimates/cancel_estimate", s.Cancel);
            Api("POST", "estimates/pay", s.Pay);
            Api("POST", "estimates/check_report", s.CheckReport);
            Api("POST", "estimates/insert_new_report", s.InsertReport);
            Api("GET", "estimates/get_rating_details", s.RatingDetails);
            Api("POST", "estimates/add_new_rating", s.AddRating);
            Api("GET", "promotions/get_all_promotions", s.Promotions);
            Api("GET", "promotions/get_promotion_details", s.PromotionDetails);
            // Not a call of the app: stands for the professional closing a job, so tests and tries can reach the finished state.
            Api("POST", "standin/close_job", s.CloseJob);

            IResult Locked(Func<IResult> h)
            {
                lock (s)
                    try { return h(); }
                    catch (Fail x) { return Results.Text(x.Message, statusCode: x.Status); }
            }
            IResult Pdf(Func<byte[]> h) => Locked(() => Results.File(h(), "application/pdf"));

            app.MapGet("/rest/files/{name}", (string name) => Locked(() => s.Files.TryGetValue(name, out var b)
                ? Results.File(b, Types.TryGetContentType(name, out var t) ? t : "application/octet-stream") : Results.NotFound()));
            app.MapGet("/rest/estimates/generate_estimation_pdf", (int quote_id) => Pdf(() => s.QuotePdf(quote_id)));
            app.MapGet("/rest/estimates/generate_invoice", (int quote_id) => Pdf(() => s.InvoicePdf(quote_id)));
            // The privacy and terms PDFs at the first commit's paths, on ApiUrl's origin (Constants.URLPrivacy, URLTerms).
            foreach (var (path, doc) in new[] { ("/wp-content/uploads/2017/07/PRIVACY.pdf", "privacy"), ("/wp-content/uploads/2017/07/Termini-e-Condizioni.pdf", "terms") })
                app.MapGet(path, () => Pdf(() => s.TextPdf(doc)));

            app.MapGet("/chat/chat_iframe", (int sender_id, int receiver_id) => Locked(() =>
            {
                var rows = string.Concat(s.Conversation(sender_id, receiver_id).Select(m =>
                    $"<li class=\"{(m.From == sender_id ? "mine" : "theirs")}\"><b>{E(s.Party(m.From))}</b> <small>{m.Date}</small><br>{E(m.Text)}</li>"));
                return Html("Chat", $"<h1 id=\"parties\">{E(s.Party(sender_id))} - {E(s.Party(receiver_id))}</h1><ul id=\"messages\">{rows}</ul>"
                    + "<form method=\"post\"><input name=\"message\" id=\"message\"><button type=\"submit\">Invia</button></form>");
            }));
            app.MapPost("/chat/chat_iframe", async (HttpContext c) =>
            {
                var f = await In.Read(c.Request);
                return Locked(() =>
                {
                    s.Send(f.Int("sender_id"), f.Int("receiver_id"), f["message"]);
                    return Results.Redirect(c.Request.Path + c.Request.QueryString);
                });
            });

            // Stands for the billing service: it never takes the payment, so #transaction_status never says "success".
            app.MapGet("/payment/checkout", (int quote_id) => Locked(() =>
            {
                var (serial, amount) = s.Bill(quote_id);
                return Html("Pagamento", $"<h1>Pagamento fattura {E(serial)}</h1><p id=\"amount\">Importo: {amount} EUR</p>"
                    + "<p>Esito: <span id=\"transaction_status\">failed</span></p><p>Pagamento non riuscito: la fattura resta da pagare.</p>");
            }));
            // Video-call signalling: the room relay at Constants.VideoChatUrl's path.
            app.UseWebSockets();
            app.Map("/rtc", new Relay().Run);
            return app;
        }

        static string E(string s) => WebUtility.HtmlEncode(s);

        static IResult Html(string title, string body) =>
            Results.Content($"<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>{title}</title></head><body>{body}</body></html>", "text/html; charset=utf-8");
    }
}
