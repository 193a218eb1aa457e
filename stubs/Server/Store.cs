// Stand-in of the app's backend: the in-memory store, its records and the rules behind every call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Http;

namespace Server
{
    /// <summary>A refused call: the HTTP status and the message the app shows.</summary>
    public sealed class Fail : Exception
    {
        public readonly int Status;
        public Fail(int status, string message) : base(message) => Status = status;
    }

    /// <summary>Records shaped like the app's DTOs: public fields named as the JSON keys; strings start empty.</summary>
    public abstract class Rec
    {
        protected Rec()
        {
            foreach (var f in GetType().GetFields())
                if (f.FieldType == typeof(string) && f.GetValue(this) == null) f.SetValue(this, "");
        }
    }

    public sealed class User : Rec
    {
        public int user_id;
        public int? receive_newsletter, receive_promotions;
        public string user_type, zone_id, user_name, user_access, user_gender, user_address, type_of_address, user_cap,
            user_city, user_province, user_state, user_fixed_phone, user_mobile, user_email, user_token, user_description,
            user_image, user_birthdate, user_region, user_country, user_is_online, user_signature, user_last_login_platform,
            user_vat, user_last_action_name, user_last_action_date, user_facebook_id, user_facebook_token,
            user_has_accepted_terms_and_conditions, user_has_accepted_privacy;
        [JsonIgnore] public string Password, DeviceId;
    }

    public sealed class Address : Rec
    {
        public int customer_address_id, customer_user_id;
        public string customer_address_name, customer_address_type, customer_address, customer_address_cap,
            customer_address_city, customer_address_province, customer_address_status, customer_address_country;
    }

    public sealed class Deadline : Rec
    {
        public int customer_deadline_id, customer_user_id, customer_professional_id;
        public int? customer_deadline_first_notice, customer_deadline_second_notice;
        public string customer_deadline_name, customer_deadline_date, customer_deadline_notice, customer_deadline_message;
    }

    public sealed class Document : Rec
    {
        public string document_id, document_user_id, document_type, document_description, document_vehicle_id,
            document_date_issue, document_expiration_date, document_reminder, document_email, document_notification,
            document_first_reminder, document_second_reminder, document_created_date;
    }

    public sealed class Notification : Rec
    {
        public int web_push_notification_id, web_push_notification_receiver_nr_views;
        public string web_push_notification_title, web_push_notification_content, created_at;
        [JsonIgnore] public int Receiver;
    }

    public enum St { Request, Received, Confirmed, DateChange, Rejected, Cancelled, OrderCancelled, Unpaid, Paid }

    public sealed class Line
    {
        public string Code, Text, Unit;
        public double Qty, Price, Discount;
        public double Total => Math.Round(Qty * Price * (1 - Discount / 100), 2);
    }

    public sealed class Estimate
    {
        public int Id, UserId, Service, Pro, Delivery;
        public St State;
        public Tech Technician;
        public double Hours;
        public string Type, Created, Note, Address, Cap, City, Province, Appointment = "", ClientAppointment = "",
            NoteForClient = "", Payment = "", Rejection = "", Closed = "";
        public List<int> Options = new();
        public List<string> Images = new();
        public List<Line> Products = new(), Labour = new();
    }

    public sealed class Appliance { public int Id, User, Type, Brand; public string Model, Description = "", Date, Label = "", Invoice = ""; }
    public sealed record Report(int Quote, int User, string Type, string Reason, string Description, List<string> Photos);
    public sealed record Mail(string To, string Subject, string Body, string Date);
    public sealed record Message(int From, int To, string Text, string Date);
    public sealed record PushEntry(string AlertId, string Field, string Date);

    // The catalogue, read from seed.json (snake_case keys).
    public sealed class Seed
    {
        public Dictionary<string, string> Settings, PaymentMethods;
        public JsonObject Home;
        public List<Item> Items;
        public List<Delivery> DeliveryTimes;
        public List<Pro> Professionals;
        public List<Tech> Technicians;
        public List<Option> RatingOptions, DocumentTypes, ApplianceTypes, ApplianceBrands;
        public List<Rating> Ratings;
        public List<Comment> Comments;
        public List<Promo> Promotions;
        public List<Zone> Zones;
        public List<FbProfile> Facebook;
        public List<string> Privacy, Terms;
    }
    public sealed class Item { public int Id, Section; public string Name, Type, Logo, List = ""; public double Price, Hours; public List<int> Children = new(); }
    public sealed class Delivery { public int Id, Days; public string Description; }
    public sealed class Pro
    {
        public int Id; public double Rate;
        public string Name, Email, Address, Cap, City, Province, Region, Mobile, Phone, OpeningTime, Image, Vat;
        public List<string> Slider = new(), Payments = new(); public List<int> Services = new();
    }
    public sealed class Tech { public int Professional; public string Name, Mobile, Description, Image; }
    public sealed class Option { public int Id; public string Name, Type; }
    public sealed class Rating { public int QuoteId, Professional, UserId; public string UserName, UserImage = "", Comment; public Dictionary<int, int> Scores = new(); }
    public sealed class Comment { public int Professional, UserId; public string UserName, Created, Text; }
    public sealed class Promo { public int Id, Service; public string Title, Content, Image, Discount, Color, Start, End; public List<string> Images = new(); }
    public sealed class Zone { public int Id; public string City, Cap, Province; }
    public sealed class FbProfile { public string Token, Id, Name, Email; }

    public sealed partial class Store
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        const string Stamp = "yyyy-MM-dd HH:mm:ss";
        static readonly string[] DateIn = { "dd/MM/yyyy HH:mm", "dd/MM/yyyy", "dd-MM-yyyy", Stamp, "yyyy-MM-dd HH:mm", "yyyy-MM-dd" };
        static readonly JsonSerializerOptions SeedJson = new()
        {
            PropertyNamingPolicy = JsonNamingPolicy.SnakeCaseLower, IncludeFields = true, ReadCommentHandling = JsonCommentHandling.Skip
        };
        static readonly Dictionary<St, (string Name, string Color)> States = new()
        {
            [St.Request] = ("Richiesto", "#9E9E9E"), [St.Received] = ("Ricevuto", "#FB8C00"), [St.Confirmed] = ("Confermato", "#43A047"),
            [St.DateChange] = ("Confermato con richiesta cambio data", "#7CB342"), [St.Rejected] = ("Rifiutato", "#E53935"),
            [St.Cancelled] = ("Annullato", "#757575"), [St.OrderCancelled] = ("Ordine annullato", "#C62828"),
            [St.Unpaid] = ("Fatturato non pagato", "#8E24AA"), [St.Paid] = ("Fatturato", "#1E88E5")
        };
        static readonly string[] ProfileKeys = { "user_name", "user_email", "user_gender", "user_address", "type_of_address", "user_cap",
            "user_city", "user_province", "user_region", "user_country", "user_fixed_phone", "user_mobile", "user_birthdate", "user_vat",
            "user_description", "zone_id", "receive_newsletter", "receive_promotions" };
        static readonly string[] AddressKeys = { "customer_address_name", "customer_address_type", "customer_address", "customer_address_cap",
            "customer_address_city", "customer_address_province", "customer_address_status", "customer_address_country" };
        static readonly string[] DeadlineKeys = { "customer_professional_id", "customer_deadline_name", "customer_deadline_date",
            "customer_deadline_notice", "customer_deadline_first_notice", "customer_deadline_second_notice", "customer_deadline_message" };
        static readonly string[] DocumentKeys = { "document_type", "document_description", "document_vehicle_id", "document_date_issue",
            "document_expiration_date", "document_reminder", "document_email", "document_notification", "document_first_reminder",
            "document_second_reminder" };
        static readonly string[] ReportTypes = { "Traceability", "Service quality", "Behavior", "Invoicing not in accordance" };
        static readonly string[] ReportReasons = { "Not available", "Already committed", "Refusal", "Other", "Service exceded the budget",
            "Damage caused during the execution", "Poor professionalism", "Improper image", "Invoicing not in accordance with the budget" };

        public readonly Seed C;
        public readonly List<User> Users = new();
        public readonly List<Address> Addresses = new();
        public readonly List<Deadline> Deadlines = new();
        public readonly List<Document> Documents = new();
        public readonly List<Appliance> Appliances = new();
        public readonly List<Estimate> Estimates = new();
        public readonly List<Report> Reports = new();
        public readonly List<Notification> Notifications = new();
        public readonly List<Mail> Outbox = new();
        public readonly List<Message> Messages = new();
        public readonly List<PushEntry> PushLog = new();
        public readonly Dictionary<string, byte[]> Files = new();
        int _id = 1000;

        public Store(string seedFile) => C = JsonSerializer.Deserialize<Seed>(File.ReadAllText(seedFile), SeedJson);

        int Next() => ++_id;
        static string S(object v) => Convert.ToString(v, Inv);
        static string M(double v) => v.ToString("0.00", Inv);
        static string Now => DateTime.Now.ToString(Stamp, Inv);
        static DateTime? Date(string s) => DateTime.TryParseExact(s?.Trim(), DateIn, Inv, DateTimeStyles.None, out var d) ? d : null;
        static string Day(string s) => Date(s)?.ToString("yyyy-MM-dd", Inv) ?? "";
        static string Time(string s) => Date(s)?.ToString(Stamp, Inv) ?? "";
        static bool Same(string a, string b) => a != "" && string.Equals(a.Trim(), b?.Trim(), StringComparison.OrdinalIgnoreCase);
        static Fail Bad(string m) => new(400, m);
        static Fail Missing(string m) => new(404, m);
        public static string Url(string origin, string name) =>
            string.IsNullOrEmpty(name) ? "" : name.StartsWith("http") ? name : origin + "/rest/files/" + Uri.EscapeDataString(name);

        User U(int id) => Users.FirstOrDefault(u => u.user_id == id) ?? throw Missing("Utente non trovato");
        Estimate E(int id) => Estimates.FirstOrDefault(e => e.Id == id) ?? throw Missing("Preventivo non trovato");
        Item I(int id) => C.Items.FirstOrDefault(i => i.Id == id);
        Pro P(int id) => C.Professionals.FirstOrDefault(p => p.Id == id);
        static string Name(List<Option> l, int id) => l.FirstOrDefault(o => o.Id == id)?.Name ?? "";
        static string Serial(string prefix, Estimate e) => $"{prefix}{e.Created[..4]}/{e.Id}";

        /// <summary>Copies the form fields that are present onto the record's fields of the same name.</summary>
        static void Bind(object r, In f, params string[] keys)
        {
            foreach (var k in keys.Where(f.Has))
            {
                var fi = r.GetType().GetField(k);
                fi.SetValue(r, fi.FieldType == typeof(string) ? f[k] : int.TryParse(f[k], out var n) ? n : fi.FieldType == typeof(int) ? 0 : null);
            }
        }

        void Notify(int user, string title, string text) => Notifications.Add(new Notification
        {
            web_push_notification_id = Next(), Receiver = user, web_push_notification_title = title,
            web_push_notification_content = text, created_at = Now
        });

        string Keep(IFormFile file)
        {
            using var ms = new MemoryStream();
            file.CopyTo(ms);
            var name = Next() + "_" + Path.GetFileName(file.FileName ?? "file").Replace(' ', '_');
            Files[name] = ms.ToArray();
            return name;
        }
        string Upload(In f, string field) => f.Files?.GetFile(field) is IFormFile file ? Keep(file) : null;
        List<string> Uploads(In f, string prefix) => f.Files?.Where(x => x.Name.StartsWith(prefix + "[")).Select(Keep).ToList() ?? new();

        // ---- accounts ----

        User Seen(User u, string device, string action)
        {
            if (!string.IsNullOrEmpty(device)) u.DeviceId = device;
            u.user_is_online = action == "logout" ? "0" : "1";
            u.user_last_action_name = action;
            u.user_last_action_date = Now;
            return u;
        }

        User NewUser(In f, bool guest = false, bool facebook = false)
        {
            var email = f["user_email"].Trim();
            if (f["user_name"].Trim() == "") throw Bad("Il nome è obbligatorio");
            if (guest && f["user_mobile"].Trim() == "") throw Bad("Il cellulare è obbligatorio");
            if (!guest && !email.Contains('@')) throw Bad("Email non valida");
            if (!guest && Users.Any(x => Same(x.user_email, email))) throw new Fail(409, "Esiste già un account con questa email");
            if (!guest && !facebook && f["user_password"] == "") throw Bad("La password è obbligatoria");
            var u = new User
            {
                user_id = Next(), user_type = guest ? "guest" : "customer", user_access = guest ? "guest" : "app",
                user_token = Guid.NewGuid().ToString("N"), Password = guest ? "" : f["user_password"], DeviceId = f["user_device_id"]
            };
            Bind(u, f, ProfileKeys);
            u.user_birthdate = Day(u.user_birthdate);
            if (u.user_country == "") u.user_country = "Italia";
            return u;
        }

        public object Register(In f)
        {
            var u = NewUser(f);
            Users.Add(u);
            Notify(u.user_id, "Benvenuto", $"Ciao {u.user_name}, il tuo account è pronto.");
            return null;
        }

        public object Login(In f)
        {
            var u = Users.FirstOrDefault(x => Same(x.user_email, f["user_email"]));
            if (u == null || u.Password == "" || u.Password != f["user_password"]) throw new Fail(401, "Email o password non corretti");
            return new { user_details = new[] { Seen(u, f["device_id"], "login") } };
        }

        object Fb(User u) => new { user_registered = 1, facebook_user_details = Profile(u.user_facebook_token), user_details = u };

        /// <summary>What Facebook tells about a token: only the stand-in user of the seed is known.</summary>
        object Profile(string token)
        {
            var p = C.Facebook.FirstOrDefault(x => x.Token == token) ?? throw new Fail(401, "Accesso con Facebook non riuscito");
            return new { user_facebook_email = p.Email, user_facebook_name = p.Name, user_facebook_id = p.Id, user_facebook_token = p.Token };
        }

        /// <summary>A token already tied to an account signs in; otherwise user_registered 0 and the profile to prefill.</summary>
        public object FacebookLogin(In f)
        {
            var token = f["facebook_user_token"];
            var u = Users.FirstOrDefault(x => x.user_facebook_token != "" && x.user_facebook_token == token);
            return u != null ? Fb(Seen(u, f["device_id"], "facebook login"))
                : new { user_registered = 0, facebook_user_details = Profile(token), user_details = (User)null };
        }

        public object FacebookRegister(In f)
        {
            Profile(f["user_facebook_token"]);
            if (Users.Any(x => x.user_facebook_token == f["user_facebook_token"])) throw new Fail(409, "Questo account Facebook è già registrato");
            var u = NewUser(f, facebook: true);
            u.user_facebook_token = f["user_facebook_token"];
            u.user_facebook_id = f["user_facebook_id"];
            Users.Add(u);
            Notify(u.user_id, "Benvenuto", $"Ciao {u.user_name}, il tuo account è pronto.");
            return Fb(Seen(u, f["user_device_id"], "facebook login"));
        }

        public object ResetByMail(In f)
        {
            var u = Users.FirstOrDefault(x => Same(x.user_email, f["user_email"])) ?? throw Missing("Nessun account con questa email");
            u.Password = "Hp" + Random.Shared.Next(100000, 1000000) + "!";
            Outbox.Add(new Mail(u.user_email, "Nuova password", $"Ciao {u.user_name}, la tua nuova password è {u.Password}", Now));
            return null;
        }

        /// <summary>The app sends only the new password (its old-password field is hidden), so there is no old one to check.</summary>
        public object ChangePassword(In f)
        {
            var u = U(f.Int("user_id"));
            if (f["user_password"] == "") throw Bad("La password è obbligatoria");
            u.Password = f["user_password"];
            Outbox.Add(new Mail(u.user_email, "Password modificata", $"Ciao {u.user_name}, la password del tuo account è stata cambiata.", Now));
            return null;
        }

        public object CustomerDetails(In f) => new[] { U(f.Int("user_id")) };

        public object UpdateCustomer(In f)
        {
            var u = U(f.Int("user_id"));
            if (f.Has("user_email") && !Same(u.user_email, f["user_email"]) && Users.Any(x => Same(x.user_email, f["user_email"])))
                throw new Fail(409, "Esiste già un account con questa email");
            Bind(u, f, ProfileKeys);
            u.user_birthdate = Day(u.user_birthdate);
            return null;
        }

        public object Logout(In f) { Seen(U(f.Int("user_id")), "", "logout"); return null; }

        public object DeleteLogo(In f) { U(f.Int("user_id")).user_image = ""; return null; }

        public object Zones(In f)
        {
            var q = f["serach_value"].Trim();
            return C.Zones.Where(z => q != "" && (z.City.StartsWith(q, StringComparison.OrdinalIgnoreCase) || z.Cap.StartsWith(q)))
                .Select(z => new { zone_city = z.City, zone_cap = z.Cap, zone_province = z.Province, zone_id = S(z.Id) }).ToList();
        }

        // ---- addresses and deadlines ----

        public object AllAddresses(In f) => Addresses.Where(a => a.customer_user_id == f.Int("customer_user_id")).ToList();

        public object InsertAddress(In f)
        {
            var a = new Address { customer_address_id = Next(), customer_user_id = U(f.Int("customer_user_id")).user_id };
            Bind(a, f, AddressKeys);
            if (a.customer_address.Trim() == "") throw Bad("L'indirizzo è obbligatorio");
            Addresses.Add(a);
            return new { a.customer_address_id };
        }

        public object UpdateAddress(In f)
        {
            var a = Addresses.FirstOrDefault(x => x.customer_address_id == f.Int("customer_address_id") && x.customer_user_id == f.Int("customer_user_id"))
                ?? throw Missing("Indirizzo non trovato");
            Bind(a, f, AddressKeys);
            return null;
        }

        public object AllDeadlines(In f) => Deadlines.Where(d => d.customer_user_id == f.Int("customer_user_id")).ToList();

        public object InsertDeadline(In f)
        {
            var d = new Deadline { customer_deadline_id = Next(), customer_user_id = U(f.Int("customer_user_id")).user_id };
            Bind(d, f, DeadlineKeys);
            SetDeadline(d);
            Deadlines.Add(d);
            return new { d.customer_deadline_id };
        }

        public object UpdateDeadline(In f)
        {
            var d = Deadlines.FirstOrDefault(x => x.customer_deadline_id == f.Int("customer_deadline_id") && x.customer_user_id == f.Int("customer_user_id"))
                ?? throw Missing("Scadenza non trovata");
            Bind(d, f, DeadlineKeys);
            SetDeadline(d);
            return null;
        }

        static void SetDeadline(Deadline d)
        {
            if (d.customer_deadline_name.Trim() == "") throw Bad("Il nome della scadenza è obbligatorio");
            d.customer_deadline_date = Day(d.customer_deadline_date);
            if (d.customer_deadline_date == "") throw Bad("Data della scadenza non valida");
        }

        // ---- catalogue ----

        static object ItemView(Item i, string origin) =>
            new { item_type = i.Type, item_id = S(i.Id), item_title_it = i.Name, item_title = i.Name, item_logo = Url(origin, i.Logo) };

        public object Services(In f) => C.Items.Where(i => i.Type == "normal").Select(i => ItemView(i, f.Origin)).ToList();

        public object DeliveryTimes(In f) => C.DeliveryTimes.Select(d => new
        {
            delivery_time_option_id = S(d.Id), delivery_time_option_description = d.Description,
            delivery_time_option_description_it = d.Description, delivery_time_option_visible = "1", delivery_time_option_deleted = "0"
        }).ToList();

        /// <summary>One pick-list level: the list's title and the options under the item (none for a final choice).</summary>
        public object Relations(In f)
        {
            var i = I(f.Int("item_id")) ?? throw Missing("Voce non trovata");
            return new { item_name = i.List == "" ? i.Name : i.List, item_relations = i.Children.Select(c => new { item_id = S(c), item_name = I(c).Name }).ToList() };
        }

        public object Emergency(In f) => new
        {
            emergency_phone_number = C.Settings["emergency_phone_number"],
            list_of_services = C.Items.Where(i => i.Type == "emergent" && S(i.Section) == f["section"]).Select(i => ItemView(i, f.Origin)).ToList()
        };

        public object Home(In f) => WithUrls(C.Home.DeepClone(), f.Origin);
        public object HomeCount(In f) => new { update_count = (string)C.Home["update_count"] };

        static JsonNode WithUrls(JsonNode n, string origin)
        {
            if (n is JsonObject o)
                foreach (var kv in o.ToList())
                    if (kv.Key.EndsWith("image") && kv.Value is JsonValue v) o[kv.Key] = Url(origin, v.GetValue<string>());
                    else if (kv.Value != null) WithUrls(kv.Value, origin);
            return n;
        }

        // ---- professionals ----

        /// <summary>Scores are 0-100 per professional rating option; a vote's total is their mean, the professional's the mean of its votes.</summary>
        List<Option> ProOptions => C.RatingOptions.Where(o => o.Type == "professional").ToList();
        int Tot(Rating r) => (int)Math.Round(ProOptions.Average(o => r.Scores.GetValueOrDefault(o.Id)));
        (int Total, List<int> Stars) Score(int pro)
        {
            var rs = C.Ratings.Where(r => r.Professional == pro).ToList();
            return rs.Count == 0 ? (0, ProOptions.Select(_ => 0).ToList())
                : ((int)Math.Round(rs.Average(Tot)), ProOptions.Select(o => (int)Math.Round(rs.Average(r => r.Scores.GetValueOrDefault(o.Id)))).ToList());
        }

        object RatingOf(int pro, string origin)
        {
            var opts = ProOptions;
            var rs = C.Ratings.Where(r => r.Professional == pro).ToList();
            var (total, stars) = Score(pro);
            return new
            {
                total, stars_values = stars,
                users_rating_details = rs.Select(r => new
                {
                    total = S(Tot(r)), user_image = Url(origin, r.UserImage), user_name = r.UserName, user_id = S(r.UserId),
                    quote_rating_comment = r.Comment, quote_id = S(r.QuoteId),
                    rating_detail = new { total = Tot(r), stars_values = opts.Select(o => r.Scores.GetValueOrDefault(o.Id)).ToList() }
                }).ToList()
            };
        }

        public object Professionals(In f)
        {
            var u = U(f.Int("user_id"));
            if (u.user_token != f["user_token"]) throw new Fail(401, "Sessione scaduta, accedi di nuovo");
            return C.Professionals.OrderByDescending(p => p.Province == u.user_province).ThenBy(p => p.Name).Select(p => new
            {
                user_id = S(p.Id), user_name = p.Name, user_email = p.Email, user_cap = p.Cap, user_city = p.City, user_province = p.Province,
                user_state = "Italia", user_mobile = p.Mobile, user_image = Url(f.Origin, p.Image), user_address = p.Address,
                user_region = p.Region, user_country = "Italia", user_fixed_phone = p.Phone, professional_opening_time = p.OpeningTime,
                slider_images = p.Slider.Select(i => new { image_name = Url(f.Origin, i) }).ToList(),
                rating_details = RatingOf(p.Id, f.Origin),
                professional_services = p.Services.Select(i => ItemView(I(i), f.Origin)).ToList()
            }).ToList();
        }

        public object Technicians(In f) => C.Technicians.Where(t => S(t.Professional) == f["professional_id"]).Select(t => new
        {
            user_name = t.Name, user_mobile = t.Mobile, user_description = t.Description, user_image = Url(f.Origin, t.Image)
        }).ToList();

        public object Comments(In f)
        {
            var all = C.Comments.Where(c => S(c.Professional) == f["professional_id"]).OrderByDescending(c => c.Created).ToList();
            var rows = f.Int("nr_rows");
            return new
            {
                list_of_comments = all.Skip(f.Int("position")).Take(rows > 0 ? rows : all.Count).Select(c => new
                {
                    user_id = S(c.UserId), user_name = c.UserName, quote_comment_created = c.Created, quote_comment_text = c.Text
                }).ToList(),
                total = all.Count
            };
        }

        /// <summary>Professionals the customer has requests with.</summary>
        public object ChatUsers(In f) => Estimates.Where(e => e.UserId == f.Int("user_id") && e.Pro != 0).Select(e => e.Pro).Distinct()
            .Select(P).Select(p => new { user_id = S(p.Id), user_name = p.Name, user_image = Url(f.Origin, p.Image) }).ToList();

        // ---- requests and estimates ----

        static List<KeyValuePair<int, int>> Pairs(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return new();
            try
            {
                return JsonSerializer.Deserialize<List<Dictionary<string, string>>>(text).SelectMany(d => d)
                    .Select(kv => new KeyValuePair<int, int>(int.Parse(kv.Key), int.Parse(kv.Value))).ToList();
            }
            catch (Exception) { throw Bad("Scelta non valida"); }
        }

        void Place(Estimate e, User u, Address a)
        {
            a ??= u.user_address == "" ? Addresses.FirstOrDefault(x => x.customer_user_id == u.user_id) : null;
            e.Address = a?.customer_address ?? u.user_address;
            e.Cap = a?.customer_address_cap ?? u.user_cap;
            e.City = a?.customer_address_city ?? u.user_city;
            e.Province = a?.customer_address_province ?? u.user_province;
        }

        /// <summary>A request: the service is the root of the chosen pick-list pairs (parent id : chosen id).</summary>
        Estimate Request(User u, In f, string type)
        {
            var pairs = Pairs(f["item_relations"]);
            var svc = pairs.Select(p => I(p.Key)).FirstOrDefault(i => i?.Type == type) ?? throw Bad("Scegli il servizio richiesto");
            var chosen = new List<int> { svc.Id };
            for (var moved = true; moved;)
            {
                moved = false;
                foreach (var p in pairs.ToList().Where(p => chosen.Contains(p.Key) && I(p.Key).Children.Contains(p.Value)))
                {
                    chosen.Add(p.Value);
                    pairs.Remove(p);
                    moved = true;
                }
            }
            if (pairs.Count > 0) throw Bad("Scelta non valida");
            var delivery = C.DeliveryTimes.FirstOrDefault(d => d.Id == f.Int("quote_delivery_time_id"));
            if (type == "normal" && delivery == null) throw Bad("Indica quando eseguire l'intervento");
            var e = new Estimate
            {
                Id = Next(), UserId = u.user_id, Type = type, Service = svc.Id, Options = chosen.Skip(1).ToList(),
                Delivery = delivery?.Id ?? 0, Note = f["quote_note"], Created = Now
            };
            Place(e, u, Addresses.FirstOrDefault(a => a.customer_address_id == f.Int("quote_user_address_id") && a.customer_user_id == u.user_id));
            return e;
        }

        /// <summary>Stores the estimate, gives it to a professional offering the service (nearest, least busy) and prices it.</summary>
        Estimate Assign(Estimate e, double discount)
        {
            var svc = I(e.Service);
            var pro = C.Professionals.Where(p => p.Services.Contains(svc.Id)).OrderByDescending(p => p.Province == e.Province)
                .ThenBy(p => Estimates.Count(x => x.Pro == p.Id && x.State <= St.DateChange)).ThenBy(p => p.Id).FirstOrDefault();
            Estimates.Add(e);
            if (pro == null)
            {
                e.State = St.Request;
                Notify(e.UserId, "Richiesta registrata", $"La richiesta n. {e.Id} per {svc.Name} attende un professionista disponibile.");
                return e;
            }
            e.Pro = pro.Id;
            e.State = St.Received;
            var techs = C.Technicians.Where(t => t.Professional == pro.Id).ToList();
            e.Technician = techs.Count == 0 ? null : techs[e.Id % techs.Count];
            foreach (var i in e.Options.Select(I).Prepend(svc))
            {
                e.Hours += i.Hours;
                if (i.Price > 0) e.Products.Add(new Line { Code = "ART" + i.Id, Text = i.Name, Unit = "pz", Qty = 1, Price = i.Price, Discount = discount });
            }
            e.Labour.Add(new Line { Code = "MAN", Text = "Manodopera", Unit = "ore", Qty = e.Hours, Price = pro.Rate });
            if (e.Type == "emergent")
                e.Labour.Add(new Line { Code = "URG", Text = "Diritto di chiamata urgente", Unit = "pz", Qty = 1, Price = double.Parse(C.Settings["emergency_fee"], Inv) });
            var when = e.Type == "emergent" ? DateTime.Now.AddHours(2)
                : DateTime.Today.AddDays(C.DeliveryTimes.FirstOrDefault(d => d.Id == e.Delivery)?.Days ?? 7).AddHours(9);
            e.Appointment = when.ToString("yyyy-MM-dd HH:mm:00", Inv);
            e.NoteForClient = $"Intervento previsto il {when.ToString("dd/MM/yyyy HH:mm", Inv)}, durata stimata {e.Hours} ore.";
            Notify(e.UserId, "Nuovo preventivo", $"{pro.Name} ha inviato il preventivo n. {e.Id} per {svc.Name}: {M(Total(e))} euro.");
            return e;
        }

        object Result(Estimate e) => new
        {
            quote_id = S(e.Id), quote_created = e.Created, quote_service_name = I(e.Service).Name, professionist_id = e.Pro == 0 ? "" : S(e.Pro)
        };

        public object InsertEstimate(In f)
        {
            var e = Request(U(f.Int("user_id")), f, "normal");
            e.Images = Uploads(f, "quote_images");
            return Result(Assign(e, 0));
        }

        /// <summary>An emergency request; without login the guest customer is created from the body.</summary>
        public object InsertEmergency(In f, bool guest)
        {
            var u = guest ? NewUser(f, guest: true) : U(f.Int("user_id"));
            var e = Request(u, f, "emergent");
            if (guest) Users.Add(u);
            e.Images = Uploads(f, "quote_images");
            return Result(Assign(e, 0));
        }

        double Vat => double.Parse(C.Settings["vat"], Inv);
        (double Net, double Tax, double Gross) Totals(List<Line> l)
        {
            var net = Math.Round(l.Sum(x => x.Total), 2);
            var tax = Math.Round(net * Vat / 100, 2);
            return (net, tax, net + tax);
        }
        double Total(Estimate e) => Totals(e.Products).Gross + Totals(e.Labour).Gross;

        object Row(Line l) => new
        {
            quotes_products_product_code = l.Code, quotes_products_product_description = l.Text, quotes_products_product_base_unit = l.Unit,
            quotes_products_quantity = S(l.Qty), quotes_products_price = M(l.Price), quotes_products_price_acq = M(l.Price),
            quotes_products_product_supplier_trade_name = "", quotes_products_validity_date = "", quotes_products_discount = S(l.Discount),
            quotes_products_vat = S(Vat), quotes_products_custom_discount = "0", quotes_products_total = M(l.Total), quotes_product_vat = S(Vat)
        };

        public object AllEstimates(In f) => Estimates.Where(e => e.UserId == f.Int("user_id")).OrderByDescending(e => e.Id).Select(e => new
        {
            quote_id = S(e.Id), quote_created = e.Created, quote_serial_nr = Serial("R", e), quote_type = e.Type, user_name = U(e.UserId).user_name,
            delivery_time_option_description_it = C.DeliveryTimes.FirstOrDefault(d => d.Id == e.Delivery)?.Description ?? "",
            service_name = I(e.Service).Name, quote_appointment_date = e.Appointment, quote_client_appointment_date = e.ClientAppointment,
            status_name = States[e.State].Name, status_color = States[e.State].Color, status_name_alias = States[e.State].Name,
            professional_name = P(e.Pro)?.Name ?? "", grand_total_price = M(Total(e))
        }).ToList();

        public object EstimateDetails(In f)
        {
            var e = E(f.Int("quote_id"));
            if (e.UserId != f.Int("user_id")) throw Missing("Preventivo non trovato");
            var u = U(e.UserId);
            var p = P(e.Pro);
            var (pn, pt, pg) = Totals(e.Products);
            var (ln, lt, lg) = Totals(e.Labour);
            var (total, stars) = Score(e.Pro);
            return new
            {
                quote_details = new
                {
                    quote_created = e.Created, quote_serial_nr = Serial("R", e), quote_estimate_serial_number = Serial("P", e), quote_note = e.Note,
                    quote_note_for_client = e.NoteForClient, quote_appointment_date = e.Appointment, quote_client_appointment_date = e.ClientAppointment,
                    delivery_time_option_description_it = C.DeliveryTimes.FirstOrDefault(d => d.Id == e.Delivery)?.Description ?? "",
                    service_name = I(e.Service).Name, status_name = States[e.State].Name, status_name_alias = States[e.State].Name, quote_id = S(e.Id),
                    quote_work_estimation_time = S(e.Hours), payment_method_name = e.Payment, quote_type = e.Type,
                    all_professional_payments_methods = (p?.Payments ?? new()).Select(m => new
                    {
                        professionals_payments_method_id = S(C.PaymentMethods.Keys.ToList().IndexOf(m) + 1),
                        payment_method_name = C.PaymentMethods[m], payment_method_name_alias = m
                    }).ToList()
                },
                user_info = new { u.user_name, user_address = e.Address, user_cap = e.Cap, user_city = e.City, user_province = e.Province, u.user_fixed_phone, u.user_mobile },
                professionist_data = p == null ? new object[0] : new object[] { new
                {
                    user_id = S(p.Id), user_name = p.Name, user_address = p.Address, user_cap = p.Cap, user_city = p.City, user_province = p.Province,
                    user_fixed_phone = p.Phone, user_mobile = p.Mobile, user_image = Url(f.Origin, p.Image), professional_vat = p.Vat
                } },
                technician_data = e.Technician == null ? new object[0] : new object[] { new
                {
                    user_name = e.Technician.Name, user_mobile = e.Technician.Mobile, user_image = Url(f.Origin, e.Technician.Image)
                } },
                rating_details = new { total = S(total), stars_values = stars.Select(x => S(x)).ToList() },
                quote_products = e.Products.Select(Row).ToList(), grand_total = M(pn), grand_total_vat = M(pt), grand_total_with_vat = M(pg),
                quote_intervention_products = e.Labour.Select(Row).ToList(), grand_total_intervention = M(ln), grand_total_vat_intervention = M(lt),
                grand_total_with_vat_intervention = M(lg), general_total = M(pg + lg)
            };
        }

        public object Confirm(In f)
        {
            var e = E(f.Int("quote_id"));
            if (e.State != St.Received) throw Bad("Il preventivo non può essere confermato");
            var pay = f["quote_payment_type"];
            if (!P(e.Pro).Payments.Contains(pay)) throw Bad("Metodo di pagamento non accettato dal professionista");
            if (e.Type == "emergent" && f["quote_client_has_accepted_emergency_collateral_damages"] != "yes")
                throw Bad("Accetta le condizioni dell'intervento urgente");
            var u = U(e.UserId);
            var vat = f["user_vat"].Trim() != "" ? f["user_vat"].Trim().ToUpperInvariant() : u.user_vat;
            if (vat == "") throw Bad("Codice fiscale o partita IVA obbligatori");
            var date = f["quote_client_appointment_date"] == "" ? "" : Time(f["quote_client_appointment_date"]);
            if (date == "" && f["quote_client_appointment_date"] != "") throw Bad("Data non valida");
            u.user_vat = vat;
            if (date != "") e.ClientAppointment = date;
            e.State = date != "" && date != e.Appointment ? St.DateChange : St.Confirmed;
            e.Payment = pay;
            Notify(e.UserId, "Preventivo confermato", $"Hai confermato il preventivo n. {e.Id}: {P(e.Pro).Name} ti aspetta.");
            return null;
        }

        public object Cancel(In f)
        {
            var e = E(f.Int("quote_id"));
            List<string> reasons;
            try { reasons = JsonSerializer.Deserialize<List<string>>(f["quote_rejection_reason"]); }
            catch (Exception) { reasons = new() { f["quote_rejection_reason"] }; }
            if (reasons == null || reasons.All(string.IsNullOrWhiteSpace)) throw Bad("Indica il motivo");
            e.State = e.State switch
            {
                St.Request => St.Cancelled,
                St.Received => St.Rejected,
                St.Confirmed or St.DateChange when e.Type != "emergent" => St.OrderCancelled,
                _ => throw Bad("Il preventivo non può essere annullato")
            };
            e.Rejection = string.Join("; ", reasons.Where(r => !string.IsNullOrWhiteSpace(r)));
            Notify(e.UserId, "Richiesta annullata", $"La richiesta n. {e.Id} è stata annullata: {e.Rejection}.");
            return null;
        }

        /// <summary>Stands for the professional closing the job (test-only call): the invoice is issued, paid already when cash was chosen ("Fatturato", the state the app lets the customer rate).</summary>
        public object CloseJob(In f)
        {
            var e = E(f.Int("quote_id"));
            if (e.State is not (St.Confirmed or St.DateChange)) throw Bad("Il lavoro non è confermato");
            e.State = e.Payment == "cash" ? St.Paid : St.Unpaid;
            e.Closed = Now;
            Notify(e.UserId, "Intervento concluso", $"La fattura {Serial("F", e)} di {M(Total(e))} euro è disponibile.");
            return new { quote_id = S(e.Id), status_name_alias = States[e.State].Name };
        }

        public object Pay(In f)
        {
            Bill(f.Int("quote_id"));
            return new { redirect_url = f.Origin + "/payment/checkout?quote_id=" + f.Int("quote_id") };
        }

        /// <summary>What the payment page shows: the invoice and its amount (only an unpaid invoice can be paid).</summary>
        public (string Serial, string Amount) Bill(int quote)
        {
            var e = E(quote);
            if (e.State != St.Unpaid) throw Bad("Non c'è nulla da pagare");
            return (Serial("F", e), M(Total(e)));
        }

        public object CheckReport(In f) => new { already_has_report = Reports.Count(r => r.Quote == f.Int("quote_id")) };

        public object InsertReport(In f)
        {
            var e = E(f.Int("quote_id"));
            if (e.UserId != f.Int("user_id")) throw Missing("Preventivo non trovato");
            if (Reports.Any(r => r.Quote == e.Id)) throw Bad("Hai già inoltrato un reclamo per questo preventivo");
            if (!ReportTypes.Contains(f["report_type"]) || !ReportReasons.Contains(f["report_reason"])) throw Bad("Tipo o motivo del reclamo non valido");
            Reports.Add(new Report(e.Id, e.UserId, f["report_type"], f["report_reason"], f["report_description"], Uploads(f, "report_photo")));
            Notify(e.UserId, "Reclamo ricevuto", $"Il reclamo sul preventivo n. {e.Id} è stato inoltrato.");
            return null;
        }

        /// <summary>estimate_id is 0 until the job is finished, which tells the app there is nothing to rate yet.</summary>
        public object RatingDetails(In f)
        {
            var e = E(f.Int("quote_id"));
            var r = C.Ratings.FirstOrDefault(x => x.QuoteId == e.Id);
            return new
            {
                estimate_id = e.State is St.Unpaid or St.Paid ? S(e.Id) : "0", estimate_rating_comment = r?.Comment ?? "",
                rating_options_saved = (r?.Scores ?? new()).Select(s => new { rating_vote_option_id = S(s.Key), rating_vote_score_mobile = S(s.Value) }).ToList(),
                rating_options = C.RatingOptions.Select(o => new { rating_option_id = S(o.Id), rating_option_title = o.Name, rating_option_type = o.Type }).ToList()
            };
        }

        public object AddRating(In f)
        {
            var e = E(f.Int("quote_id"));
            if (e.UserId != f.Int("user_id")) throw Missing("Preventivo non trovato");
            if (e.State is not (St.Unpaid or St.Paid)) throw Bad("Puoi votare solo un intervento concluso");
            if (C.Ratings.Any(r => r.QuoteId == e.Id)) throw Bad("Hai già votato questo intervento");
            var scores = new Dictionary<int, int>();
            try
            {
                foreach (var q in JsonSerializer.Deserialize<List<Dictionary<string, JsonElement>>>(f["questions_rating_values"]))
                    if (C.RatingOptions.Any(o => S(o.Id) == q["question_id"].ToString()))
                        scores[int.Parse(q["question_id"].ToString())] = Math.Clamp((int)Math.Round(double.Parse(q["question_star_number"].ToString(), Inv) * 20), 0, 100);
            }
            catch (Exception) { throw Bad("Voti non validi"); }
            if (C.RatingOptions.Any(o => o.Type == "professional" && scores.GetValueOrDefault(o.Id) == 0)) throw Bad("Vota tutte le voci");
            var u = U(e.UserId);
            C.Ratings.Add(new Rating
            {
                QuoteId = e.Id, Professional = e.Pro, UserId = u.user_id, UserName = u.user_name, UserImage = u.user_image,
                Comment = f["estimate_rating_comment"], Scores = scores
            });
            if (f["estimate_rating_comment"].Trim() != "")
                C.Comments.Add(new Comment { Professional = e.Pro, UserId = u.user_id, UserName = u.user_name, Created = Now, Text = f["estimate_rating_comment"].Trim() });
            return null;
        }

        public object Agenda(In f)
        {
            var uid = f.Int("user_id");
            return new
            {
                estimates = Estimates.Where(e => e.UserId == uid && e.State is St.Confirmed or St.DateChange).Select(e => new
                {
                    quote_id = S(e.Id), quote_created = e.Created, service_name = I(e.Service).Name,
                    quote_appointment_date = e.ClientAppointment != "" ? e.ClientAppointment : e.Appointment,
                    status_name = States[e.State].Name, status_color = States[e.State].Color, technician_name = e.Technician?.Name ?? ""
                }).ToList(),
                documents = Documents.Where(d => d.document_user_id == S(uid) && d.document_expiration_date != "").Select(d => new
                {
                    d.document_id, d.document_user_id, d.document_type, d.document_description, d.document_vehicle_id,
                    d.document_date_issue, d.document_expiration_date, d.document_created_date
                }).ToList()
            };
        }

        // ---- promotions ----

        IEnumerable<Promo> Active()
        {
            var today = DateTime.Today.ToString("yyyy-MM-dd", Inv);
            return C.Promotions.Where(p => string.CompareOrdinal(p.Start, today) <= 0 && string.CompareOrdinal(p.End, today) >= 0);
        }

        object Offer(Promo p, string origin) => new
        {
            promotion_id = S(p.Id), promotion_title = p.Title, promotion_content = p.Content, promotion_image = Url(origin, p.Image),
            promotion_discount = p.Discount, promotion_start_date = p.Start, promotion_end_date = p.End, promotion_discount_color = p.Color,
            promotion_service_id = S(p.Service), promotion_images = p.Images.Select(i => new { image_name = Url(origin, i) }).ToList()
        };

        public object Promotions(In f) => Active().Select(p => Offer(p, f.Origin)).ToList();

        public object PromotionDetails(In f) =>
            new[] { Offer(C.Promotions.FirstOrDefault(p => S(p.Id) == f["promotion_id"]) ?? throw Missing("Offerta non trovata"), f.Origin) };

        public object QuoteFromPromotion(In f)
        {
            var u = U(f.Int("user_id"));
            var p = Active().FirstOrDefault(x => x.Id == f.Int("promotion_id")) ?? throw Missing("Offerta non più disponibile");
            if (p.Service != f.Int("service_id")) throw Bad("Il servizio non fa parte dell'offerta");
            var e = new Estimate { Id = Next(), UserId = u.user_id, Type = "normal", Service = p.Service, Note = "Offerta: " + p.Title, Created = Now };
            Place(e, u, null);
            Assign(e, double.Parse(p.Discount.TrimEnd('%'), Inv));
            return new { quote_id = e.Id, service_name = I(e.Service).Name, quote_created = e.Created };
        }

        // ---- documents and home appliances ----

        public object DocumentTypes(In f) =>
            C.DocumentTypes.Select(t => new { document_type_id = S(t.Id), document_type_name = t.Name, document_type_deleted = "0" }).ToList();

        public object AllDocuments(In f) => Documents.Where(d => d.document_user_id == S(f.Int("user_id"))).ToList();

        Document Doc(In f) => Documents.FirstOrDefault(d => d.document_id == f["document_id"]) ?? throw Missing("Documento non trovato");

        public object DocumentDetails(In f) => new[] { Doc(f) };

        public object SaveDocument(In f, bool insert)
        {
            var d = insert ? new Document { document_id = S(Next()), document_user_id = S(U(f.Int("document_user_id")).user_id), document_created_date = Now } : Doc(f);
            if ((f.Has("document_description") ? f["document_description"] : d.document_description).Trim() == "")
                throw Bad("La descrizione è obbligatoria");
            Bind(d, f, DocumentKeys);
            d.document_date_issue = Time(d.document_date_issue);
            d.document_expiration_date = Time(d.document_expiration_date);
            if (insert) Documents.Add(d);
            return new[] { d };
        }

        public object DeleteDocument(In f)
        {
            var d = Doc(f);
            Documents.Remove(d);
            return Documents.Where(x => x.document_user_id == d.document_user_id).ToList();
        }

        public object ApplianceTypes(In f) => C.ApplianceTypes.Select(t => new
        {
            home_appliance_type_id = S(t.Id), home_appliance_type_description = t.Name, home_appliance_type_imported = "0", home_appliance_type_deleted = "0"
        }).ToList();

        public object ApplianceBrands(In f) => C.ApplianceBrands.Select(t => new
        {
            home_appliance_brand_id = S(t.Id), home_appliance_brand_description = t.Name, home_appliance_brand_imported = "0", home_appliance_brand_deleted = "0"
        }).ToList();

        object View(Appliance a, string origin) => new
        {
            home_appliance_id = S(a.Id), home_appliance_type_description = Name(C.ApplianceTypes, a.Type), home_appliance_model = a.Model,
            home_appliance_brand_description = Name(C.ApplianceBrands, a.Brand), home_appliance_description = a.Description,
            home_appliance_label_photo = Url(origin, a.Label), home_appliance_purchase_date = a.Date,
            home_appliance_purchase_invoice_photo = Url(origin, a.Invoice), delete_invoice_photo_home_appliance = "", delete_label_photo_home_appliance = ""
        };

        public object AllAppliances(In f)
        {
            var all = Appliances.Where(a => a.User == f.Int("user_id")).ToList();
            var rows = f.Int("nr_rows");
            return new { list_of_home_appliances = all.Skip(f.Int("position")).Take(rows > 0 ? rows : all.Count).Select(a => View(a, f.Origin)).ToList(), total = S(all.Count) };
        }

        public object SaveAppliance(In f, bool insert)
        {
            var user = U(f.Int("home_appliance_user_id")).user_id;
            var a = insert ? new Appliance { Id = Next(), User = user }
                : Appliances.FirstOrDefault(x => x.Id == f.Int("home_appliance_id") && x.User == user) ?? throw Missing("Elettrodomestico non trovato");
            var type = C.ApplianceTypes.FirstOrDefault(t => t.Id == f.Int("home_appliance_type_id")) ?? throw Bad("Tipo non valido");
            var brand = C.ApplianceBrands.FirstOrDefault(t => t.Id == f.Int("home_appliance_brand_id")) ?? throw Bad("Marca non valida");
            var date = Day(f["home_appliance_purchase_date"]);
            if (date == "") throw Bad("Data di acquisto non valida");
            (a.Type, a.Brand, a.Model, a.Date) = (type.Id, brand.Id, f["home_appliance_model"], date);
            if (f.Has("home_appliance_description")) a.Description = f["home_appliance_description"];
            if (f["delete_label_photo_home_appliance"] == "true") a.Label = "";
            if (f["delete_invoice_photo_home_appliance"] == "true") a.Invoice = "";
            a.Label = Upload(f, "home_appliance_label_photo") ?? a.Label;
            a.Invoice = Upload(f, "home_appliance_purchase_invoice_photo") ?? a.Invoice;
            if (insert) Appliances.Add(a);
            return View(a, f.Origin);
        }

        // ---- notifications and chat ----

        public object AllNotifications(In f) => Notifications.Where(n => n.Receiver == f.Int("web_push_notification_receiver_id"))
            .OrderByDescending(n => n.web_push_notification_id).ToArray();

        public object ReadNotification(In f)
        {
            var n = Notifications.FirstOrDefault(x => x.web_push_notification_id == f.Int("web_push_notification_id")
                && x.Receiver == f.Int("web_push_notification_receiver_id")) ?? throw Missing("Notifica non trovata");
            n.web_push_notification_receiver_nr_views++;
            return null;
        }

        /// <summary>The app's log of a push notification delivered or opened.</summary>
        public object LogPush(In f)
        {
            var field = f.Has("notification_delivery_date") ? "notification_delivery_date" : "notification_reading_date";
            PushLog.Add(new PushEntry(f["alert_id"], field, f[field]));
            return null;
        }

        public string Party(int id) => Users.FirstOrDefault(u => u.user_id == id)?.user_name ?? P(id)?.Name ?? throw Missing("Utente non trovato");

        public IEnumerable<Message> Conversation(int a, int b) => Messages.Where(m => (m.From == a && m.To == b) || (m.From == b && m.To == a));

        public void Send(int from, int to, string text)
        {
            Party(from);
            Party(to);
            if (string.IsNullOrWhiteSpace(text)) throw Bad("Scrivi un messaggio");
            Messages.Add(new Message(from, to, text.Trim(), Now));
        }
    }
}
