// Stand-in for the Firebase database client (FirebaseDatabase.net), a small working replacement with
// no network: each base URL's tree is a JSON file in FIREBASE_DATA (by default inside the device's
// data), and every call finishes its file work before it returns.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using ConsoleDevice;
using Firebase.Database.Query;

namespace Firebase.Database
{
    /// <summary>
    /// Keeps each host's tree in one JSON file; every ChildQuery call loads the file, walks its
    /// path, reads or writes, and saves before its already-finished task returns.
    /// </summary>
    public class FirebaseClient
    {
        readonly string file;
        public FirebaseClient(string baseUrl)
        {
            var folder = Device.Setting("FIREBASE_DATA", Path.Combine(Device.DataDir, "firebase"));
            file = Path.Combine(folder, string.Concat(new Uri(baseUrl).Host.Select(c => char.IsLetterOrDigit(c) ? c : '_')) + ".json");
        }
        public ChildQuery Child(string resourceName) => new ChildQuery(this, new[] { resourceName });

        internal JsonObject Load() => File.Exists(file) ? (JsonObject)JsonNode.Parse(File.ReadAllText(file)) : new JsonObject();
        internal void Save(JsonObject root)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, root.ToJsonString());
        }
    }

    public class FirebaseObject<T>
    {
        internal FirebaseObject(string key, T obj) { Key = key; Object = obj; }
        public string Key { get; }
        public T Object { get; }
    }
}

namespace Firebase.Database.Query
{
    public class ChildQuery
    {
        readonly FirebaseClient client;
        readonly string[] path;
        internal ChildQuery(FirebaseClient client, string[] path) { this.client = client; this.path = path; }

        public ChildQuery Child(string path) => new ChildQuery(client, this.path.Append(path).ToArray());

        /// <summary>Stores obj under a new key that sorts after the keys made before it.</summary>
        public Task<FirebaseObject<T>> PostAsync<T>(T obj, bool generateKeyOffline = true)
        {
            var root = client.Load();
            JsonObject node = root;
            foreach (var name in path) node = (JsonObject)(node[name] ??= new JsonObject());
            // generateKeyOffline is ignored here, so the key is always made locally, while the
            // real client asks the server for one when it is false.
            string key = "-" + DateTime.UtcNow.Ticks.ToString("x15") + Guid.NewGuid().ToString("N").Substring(0, 8);
            node[key] = JsonSerializer.SerializeToNode(obj);
            client.Save(root);
            return Task.FromResult(new FirebaseObject<T>(key, obj));
        }

        public Task<IReadOnlyCollection<FirebaseObject<T>>> OnceAsync<T>()
        {
            JsonNode node = client.Load();
            foreach (var name in path) node = node?[name];
            IReadOnlyCollection<FirebaseObject<T>> children = (node as JsonObject)?
                .Select(c => new FirebaseObject<T>(c.Key, c.Value.Deserialize<T>())).ToList() ?? new List<FirebaseObject<T>>();
            return Task.FromResult(children);
        }

        public Task DeleteAsync()
        {
            var root = client.Load();
            JsonNode parent = root;
            foreach (var name in path.SkipLast(1)) parent = parent?[name];
            (parent as JsonObject)?.Remove(path[^1]);
            client.Save(root);
            return Task.CompletedTask;
        }
    }
}
