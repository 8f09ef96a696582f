// Stand-in for Microsoft Graph: users, the users' OneDrive drives, followed SharePoint sites and their drives, folders, $filter/$top paging and upload sessions, over in-memory drives.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

namespace CloudServices
{
    public static class Graph
    {
        private static Seed State => Program.State;

        private class Node
        {
            public string Id = Guid.NewGuid().ToString("N").ToUpperInvariant(), Name;
            public bool Folder = true;
            public Node Parent;
            public List<Node> Children = new List<Node>();
            public byte[] Content;
            public DateTimeOffset Created = DateTimeOffset.UtcNow, Modified = DateTimeOffset.UtcNow;
        }

        private class Upload
        {
            public Node Parent;
            public string Name, Behavior;
            public MemoryStream Data = new MemoryStream();
        }

        private static readonly Dictionary<string, Node> Drives = new Dictionary<string, Node>();
        private static readonly Dictionary<string, Upload> Uploads = new Dictionary<string, Upload>();

        /// <summary>The Graph id of a user (a GUID made from customer and user name).</summary>
        public static string UserId(User u) => Ids.Of("graph/" + u.Customer.Id + "/" + u.Username.ToLowerInvariant()).ToString();

        private static Resp Fail(int code, string error, string message) =>
            Resp.Json(new JObject { ["error"] = new JObject { ["code"] = error, ["message"] = message } }, code);

        public static Resp Handle(Req r)
        {
            var s = r.Seg.SkipWhile(x => x == "v1.0").ToArray();
            if (s.Length == 2 && s[0] == "upload" && r.Method == "PUT") return Put(r, s[1]);

            var token = Tokens.Read(r.Bearer);
            if (token == null || !token.Claims.Any(c => c.Type == "aud" && c.Value == "https://graph.microsoft.com"))
                return Fail(401, "InvalidAuthenticationToken", "Access token is empty or not valid.");
            var customer = State.Customer(Guid.Parse(token.Get("urn:mps:claim:customer-id")));
            var me = customer.Users.FirstOrDefault(u => UserId(u) == token.Get("oid"));
            if (s.Length == 0) return null;
            try
            {
                if (s[0] == "me")
                {
                    if (token.Get("idtyp") != "user" || me == null) return Fail(400, "BadRequest", "/me request is only valid with delegated authentication flow.");
                    return OfUser(r, me, s.Skip(1).ToArray());
                }
                if (s[0] == "users" && s.Length == 1 && r.Method == "GET")
                    return Page(r, customer.Users.Where(u => u.Email != null).Select(u => new JObject
                    {
                        ["id"] = UserId(u), ["displayName"] = u.Name ?? u.Username, ["mail"] = u.Email, ["userPrincipalName"] = u.Email
                    }));
                if (s[0] == "users")
                {
                    var user = customer.Users.FirstOrDefault(u => UserId(u) == s[1] || string.Equals(u.Email, s[1], StringComparison.OrdinalIgnoreCase));
                    if (user == null) return Fail(404, "Request_ResourceNotFound", $"Resource '{s[1]}' does not exist.");
                    if (token.Get("idtyp") == "user" && user != me) return Fail(403, "accessDenied", "A delegated token reaches only its own user's drive.");
                    return OfUser(r, user, s.Skip(2).ToArray());
                }
                if (s[0] == "sites" && s.Length > 2 && s[2] == "drive")
                {
                    var site = customer.SharePointSites.FirstOrDefault(x => x.Id == s[1]);
                    if (site == null) return Fail(404, "itemNotFound", $"Site '{s[1]}' does not exist.");
                    return DriveOp(r, Drive("site:" + site.Id, site.Folders), s.Skip(3).ToArray());
                }
            }
            catch (FormatException e)
            {
                return Fail(400, "invalidRequest", e.Message);
            }
            return null;
        }

        private static Resp OfUser(Req r, User user, string[] rest)
        {
            if (rest.Length >= 1 && rest[0] == "drive") return DriveOp(r, Drive("user:" + UserId(user), user.OneDriveFolders), rest.Skip(1).ToArray());
            if (rest.Length == 1 && rest[0] == "followedSites" && r.Method == "GET")
                return Page(r, user.Customer.SharePointSites.Where(x => x.Followers.Contains(user.Username, StringComparer.OrdinalIgnoreCase)).Select(x => new JObject
                {
                    ["id"] = x.Id, ["name"] = x.Name, ["displayName"] = x.DisplayName, ["webUrl"] = r.Authority + "/sites/" + x.Name
                }));
            return null;
        }

        private static Node Drive(string key, List<string> folders)
        {
            if (!Drives.TryGetValue(key, out var root))
            {
                root = new Node { Id = "root-" + Ids.Of(key).ToString("N"), Name = "root" };
                foreach (var name in folders) root.Children.Add(new Node { Name = name, Parent = root });
                Drives[key] = root;
            }
            return root;
        }

        private static Node Find(Node node, string id) =>
            node.Id == id ? node : node.Children.Select(c => Find(c, id)).FirstOrDefault(n => n != null);

        /// <summary>Operations on a drive: root or items/{id}, then children (list, or create a folder) or
        /// ":/{name}:/createUploadSession".</summary>
        private static Resp DriveOp(Req r, Node root, string[] rest)
        {
            var path = string.Join("/", rest);
            var m = Regex.Match(path, @"^(root|items/([^/:]+)):/(.+):/createUploadSession$");
            if (m.Success && r.Method == "POST")
            {
                var parent = m.Groups[2].Success && m.Groups[2].Value != "root" ? Find(root, m.Groups[2].Value) : root;
                if (parent == null || !parent.Folder) return Fail(404, "itemNotFound", "The folder does not exist.");
                var id = Guid.NewGuid().ToString("N");
                Uploads[id] = new Upload { Parent = parent, Name = m.Groups[3].Value, Behavior = (string)r.Json.SelectToken("item['@microsoft.graph.conflictBehavior']") ?? "replace" };
                return Resp.Json(new JObject
                {
                    ["uploadUrl"] = r.Authority + "/upload/" + id, ["expirationDateTime"] = DateTimeOffset.UtcNow.AddHours(1), ["nextExpectedRanges"] = new JArray("0-")
                });
            }
            Node item = rest.Length >= 1 && rest[0] == "root" ? root
                : rest.Length >= 2 && rest[0] == "items" ? (rest[1] == "root" ? root : Find(root, rest[1])) : null;
            var tail = rest.Skip(rest.Length >= 1 && rest[0] == "root" ? 1 : 2).ToArray();
            if (item == null) return Fail(404, "itemNotFound", "The resource could not be found.");
            if (tail.Length == 1 && tail[0] == "children" && r.Method == "GET") return Page(r, item.Children.Select(ToJson));
            if (tail.Length == 1 && tail[0] == "children" && r.Method == "POST")
            {
                var body = r.Json;
                if (body["folder"] == null) return Fail(400, "invalidRequest", "Only folders are created here.");
                var created = Add(item, (string)body["name"], (string)body["@microsoft.graph.conflictBehavior"] ?? "fail", null);
                if (created == null) return Fail(409, "nameAlreadyExists", $"An item named '{body["name"]}' already exists.");
                Console.WriteLine($"Graph: folder '{created.Name}' made in '{item.Name}'");
                return Resp.Json(ToJson(created), 201);
            }
            return null;
        }

        /// <summary>Adds a folder (content null) or file under a parent; on a name clash: rename, replace or fail (null).</summary>
        private static Node Add(Node parent, string name, string behavior, byte[] content)
        {
            var existing = parent.Children.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
            if (existing != null && behavior == "fail") return null;
            if (existing != null && behavior == "replace") parent.Children.Remove(existing);
            if (existing != null && behavior == "rename")
            {
                string stem = Path.GetFileNameWithoutExtension(name), ext = Path.GetExtension(name);
                name = Enumerable.Range(1, int.MaxValue).Select(i => $"{stem} {i}{ext}").First(n => parent.Children.All(c => !string.Equals(c.Name, n, StringComparison.OrdinalIgnoreCase)));
            }
            var node = new Node { Name = name, Parent = parent, Folder = content == null, Content = content };
            parent.Children.Add(node);
            parent.Modified = DateTimeOffset.UtcNow;
            return node;
        }

        private static Resp Put(Req r, string id)
        {
            if (!Uploads.TryGetValue(id, out var upload)) return Fail(404, "itemNotFound", "The upload session does not exist.");
            var range = Regex.Match(r.Raw.Headers["Content-Range"] ?? "", @"bytes (\d+)-(\d+)/(\d+)");
            if (!range.Success || long.Parse(range.Groups[1].Value) != upload.Data.Length || long.Parse(range.Groups[2].Value) - long.Parse(range.Groups[1].Value) + 1 != r.Body.Length)
                return Fail(416, "invalidRange", $"Expected the range from {upload.Data.Length}.");
            upload.Data.Write(r.Body, 0, r.Body.Length);
            if (upload.Data.Length < long.Parse(range.Groups[3].Value))
                return Resp.Json(new JObject { ["expirationDateTime"] = DateTimeOffset.UtcNow.AddHours(1), ["nextExpectedRanges"] = new JArray($"{upload.Data.Length}-") }, 202);
            Uploads.Remove(id);
            var file = Add(upload.Parent, upload.Name, upload.Behavior, upload.Data.ToArray());
            if (file == null) return Fail(409, "nameAlreadyExists", $"An item named '{upload.Name}' already exists.");
            using (var sha = System.Security.Cryptography.SHA256.Create())
                Console.WriteLine($"Graph: file '{file.Name}' ({file.Content.Length} bytes, SHA-256 {BitConverter.ToString(sha.ComputeHash(file.Content)).Replace("-", "")}) stored in '{upload.Parent.Name}'");
            return Resp.Json(ToJson(file), 201);
        }

        private static JObject ToJson(Node n)
        {
            var o = new JObject
            {
                ["id"] = n.Id, ["name"] = n.Name, ["createdDateTime"] = n.Created, ["lastModifiedDateTime"] = n.Modified,
                ["size"] = n.Folder ? n.Children.Sum(c => c.Content?.LongLength ?? 0) : n.Content.LongLength
            };
            if (n.Folder) o["folder"] = new JObject { ["childCount"] = n.Children.Count };
            else o["file"] = new JObject { ["mimeType"] = n.Name.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase) ? "application/pdf" : "application/octet-stream" };
            return o;
        }

        /// <summary>A collection answer: $filter (eq, startswith), then $top pages with $skiptoken next links.</summary>
        private static Resp Page(Req r, IEnumerable<JObject> items)
        {
            var filter = Filter(r.Query["$filter"]);
            var all = items.Where(filter).ToList();
            int.TryParse(r.Query["$skiptoken"], out var skip);
            int top = int.TryParse(r.Query["$top"], out var t) && t > 0 ? t : int.MaxValue;
            var answer = new JObject { ["value"] = new JArray(all.Skip(skip).Take(top)) };
            if (top != int.MaxValue && skip + top < all.Count)
                answer["@odata.nextLink"] = $"{r.Authority}{r.Path}?$top={top}&$skiptoken={skip + top}";
            return Resp.Json(answer);
        }

        private static Func<JObject, bool> Filter(string filter)
        {
            if (string.IsNullOrWhiteSpace(filter)) return _ => true;
            var m = Regex.Match(filter, @"^\s*startswith\(\s*(\w+)\s*,\s*'((?:[^']|'')*)'\s*\)\s*$", RegexOptions.IgnoreCase);
            if (m.Success)
            {
                string name = m.Groups[1].Value, value = m.Groups[2].Value.Replace("''", "'");
                return o => ((string)o.GetValue(name, StringComparison.OrdinalIgnoreCase) ?? "").StartsWith(value, StringComparison.OrdinalIgnoreCase);
            }
            m = Regex.Match(filter, @"^\s*(\w+)\s+eq\s+'((?:[^']|'')*)'\s*$", RegexOptions.IgnoreCase);
            if (m.Success)
            {
                string name = m.Groups[1].Value, value = m.Groups[2].Value.Replace("''", "'");
                return o => string.Equals((string)o.GetValue(name, StringComparison.OrdinalIgnoreCase), value, StringComparison.OrdinalIgnoreCase);
            }
            throw new FormatException($"Invalid filter clause: {filter}");
        }
    }
}
