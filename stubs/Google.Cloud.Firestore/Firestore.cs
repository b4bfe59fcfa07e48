// Stand-in for Google Cloud Firestore (the server and its client, Google.Cloud.Firestore): a small
// document store kept in one local JSON file, a map from document path to fields, e.g.
// {"MacIds/a1": {"MAC_ID": ".."}, "Liveusers/u1/SubscribedProducts/p1": {..}}. The file is named by
// the environment variable FIRESTORE_STUB_FILE, else the application setting "FirestoreFile", else
// firestore.json beside the program. The project id does not split the data. Calls complete at once.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Google.Cloud.Firestore
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class FirestoreDataAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class FirestorePropertyAttribute : Attribute
    {
        public FirestorePropertyAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    public sealed class SetOptions
    {
        private SetOptions(bool merge)
        {
            Merge = merge;
        }

        internal bool Merge { get; }

        public static SetOptions MergeAll { get; } = new SetOptions(true);

        public static SetOptions Overwrite { get; } = new SetOptions(false);
    }

    public sealed class WriteResult
    {
        internal WriteResult()
        {
        }
    }

    /// <summary>
    /// The documents, read from the file for each call and written back after each write.
    /// </summary>
    internal static class Store
    {
        private static readonly object gate = new object();
        private static readonly List<FirestoreChangeListener> listeners = new List<FirestoreChangeListener>();

        internal static string FilePath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("FIRESTORE_STUB_FILE");
                if (string.IsNullOrEmpty(path))
                {
                    path = ConfigurationManager.AppSettings["FirestoreFile"];
                }
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.IsNullOrEmpty(path) ? "firestore.json" : path);
            }
        }

        internal static Dictionary<string, Dictionary<string, object>> Load()
        {
            lock (gate)
            {
                var documents = new Dictionary<string, Dictionary<string, object>>();
                if (!File.Exists(FilePath))
                {
                    return documents;
                }
                var reader = new JsonTextReader(new StringReader(File.ReadAllText(FilePath))) { DateParseHandling = DateParseHandling.None };
                JObject root = JObject.Load(reader);
                foreach (JProperty document in root.Properties())
                {
                    documents[document.Name] = (Dictionary<string, object>)FromToken(document.Value);
                }
                return documents;
            }
        }

        internal static void Write(string path, Func<Dictionary<string, object>, Dictionary<string, object>> change)
        {
            lock (gate)
            {
                var documents = Load();
                Dictionary<string, object> fields;
                documents.TryGetValue(path, out fields);
                documents[path] = change(fields);
                File.WriteAllText(FilePath, JsonConvert.SerializeObject(documents, Formatting.Indented));
            }
            string collection = path.Substring(0, path.LastIndexOf('/'));
            foreach (FirestoreChangeListener listener in Listeners().Where(l => l.Query.CollectionPath == collection))
            {
                listener.Notify();
            }
        }

        internal static FirestoreChangeListener[] Listeners()
        {
            lock (listeners)
            {
                return listeners.ToArray();
            }
        }

        internal static void AddListener(FirestoreChangeListener listener)
        {
            lock (listeners)
            {
                listeners.Add(listener);
            }
        }

        internal static void RemoveListener(FirestoreChangeListener listener)
        {
            lock (listeners)
            {
                listeners.Remove(listener);
            }
        }

        private static object FromToken(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Object:
                    return ((JObject)token).Properties().ToDictionary(p => p.Name, p => FromToken(p.Value));
                case JTokenType.Array:
                    return token.Select(FromToken).ToList();
                case JTokenType.Integer:
                    return token.Value<long>();
                case JTokenType.Float:
                    return token.Value<double>();
                case JTokenType.Boolean:
                    return token.Value<bool>();
                case JTokenType.Null:
                case JTokenType.Undefined:
                    return null;
                default:
                    return token.Value<string>();
            }
        }

        /// <summary>
        /// A value as it is stored: numbers, text, booleans, lists and maps; objects become maps of
        /// their Firestore fields and dates ISO text.
        /// </summary>
        internal static object ToStored(object value)
        {
            if (value == null || value is string || value is bool)
            {
                return value;
            }
            // Dates are kept here as ISO text whatever their Kind. The real client stores
            // timestamps and rejects a DateTime that is not UTC.
            if (value is DateTime)
            {
                return ((DateTime)value).ToString("o");
            }
            if (value is Enum)
            {
                return System.Convert.ToInt64(value);
            }
            if (value is float || value is double || value is decimal)
            {
                return System.Convert.ToDouble(value);
            }
            if (value.GetType().IsPrimitive)
            {
                return System.Convert.ToInt64(value);
            }
            if (value is IDictionary)
            {
                var map = new Dictionary<string, object>();
                foreach (DictionaryEntry entry in (IDictionary)value)
                {
                    map[entry.Key.ToString()] = ToStored(entry.Value);
                }
                return map;
            }
            if (value is IEnumerable)
            {
                return ((IEnumerable)value).Cast<object>().Select(ToStored).ToList();
            }
            // Every public readable property is stored here, with or without attributes. The real
            // client needs [FirestoreData] on a custom class and stores only its
            // [FirestoreProperty] properties.
            var fields = new Dictionary<string, object>();
            foreach (PropertyInfo property in value.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                fields[FieldName(property)] = ToStored(property.GetValue(value));
            }
            return fields;
        }

        internal static string FieldName(PropertyInfo property)
        {
            var attribute = property.GetCustomAttribute<FirestorePropertyAttribute>();
            return attribute != null && attribute.Name != null ? attribute.Name : property.Name;
        }

        internal static object Convert(object value, Type type)
        {
            if (value == null)
            {
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            }
            if (type.IsInstanceOfType(value) && !(value is IDictionary && type != typeof(object) && !typeof(IDictionary).IsAssignableFrom(type)))
            {
                return value;
            }
            if (value is Dictionary<string, object> && !typeof(IDictionary).IsAssignableFrom(type) && type != typeof(object))
            {
                return Map((Dictionary<string, object>)value, type);
            }
            return JToken.FromObject(value).ToObject(type);
        }

        internal static object Map(Dictionary<string, object> fields, Type type)
        {
            object result = Activator.CreateInstance(type);
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite))
            {
                object value;
                if (fields.TryGetValue(FieldName(property), out value))
                {
                    property.SetValue(result, Convert(value, property.PropertyType));
                }
            }
            return result;
        }

        /// <summary>
        /// Orders values as Firestore does within one type: numbers by value, text ordinally,
        /// false before true. Values of different types do not compare (null).
        /// </summary>
        internal static int? Compare(object a, object b)
        {
            a = ToStored(a);
            b = ToStored(b);
            if (a == null || b == null)
            {
                return a == null && b == null ? 0 : (int?)null;
            }
            if ((a is long || a is double) && (b is long || b is double))
            {
                return System.Convert.ToDouble(a).CompareTo(System.Convert.ToDouble(b));
            }
            if (a is string && b is string)
            {
                return string.CompareOrdinal((string)a, (string)b);
            }
            if (a is bool && b is bool)
            {
                return ((bool)a).CompareTo((bool)b);
            }
            return JToken.DeepEquals(JToken.FromObject(a), JToken.FromObject(b)) ? 0 : (int?)null;
        }
    }

    public sealed class FirestoreDb
    {
        private FirestoreDb()
        {
        }

        public static FirestoreDb Create(string projectId = null)
        {
            return new FirestoreDb();
        }

        public CollectionReference Collection(string path)
        {
            return new CollectionReference(path);
        }
    }

    public class Query
    {
        private readonly List<Func<Dictionary<string, object>, bool>> filters;
        private readonly string orderField;
        private readonly int limit;

        internal Query(string collectionPath, List<Func<Dictionary<string, object>, bool>> filters, string orderField, int limit)
        {
            CollectionPath = collectionPath;
            this.filters = filters;
            this.orderField = orderField;
            this.limit = limit;
        }

        internal string CollectionPath { get; }

        private Query With(Func<Dictionary<string, object>, bool> filter, string order = null, int? take = null)
        {
            var all = new List<Func<Dictionary<string, object>, bool>>(filters);
            if (filter != null)
            {
                all.Add(filter);
            }
            return new Query(CollectionPath, all, order ?? orderField, take ?? limit);
        }

        public Query WhereEqualTo(string field, object value)
        {
            return With(f => f.ContainsKey(field) && Store.Compare(f[field], value) == 0);
        }

        public Query WhereNotEqualTo(string field, object value)
        {
            return With(f => f.ContainsKey(field) && f[field] != null && Store.Compare(f[field], value) != 0);
        }

        public Query WhereGreaterThanOrEqualTo(string field, object value)
        {
            return With(f => f.ContainsKey(field) && Store.Compare(f[field], value) >= 0);
        }

        public Query OrderByDescending(string field)
        {
            return With(f => f.ContainsKey(field), field);
        }

        public Query Limit(int count)
        {
            return With(null, null, count);
        }

        internal QuerySnapshot Run()
        {
            var matches = Store.Load()
                .Where(d => d.Key.StartsWith(CollectionPath + "/") && d.Key.IndexOf('/', CollectionPath.Length + 1) < 0)
                .Where(d => filters.All(f => f(d.Value)))
                .ToList();
            if (orderField != null)
            {
                // Values of different types sort as equal here; Firestore orders them by type
                // first.
                matches.Sort((x, y) => -(Store.Compare(x.Value[orderField], y.Value[orderField]) ?? 0));
            }
            if (limit > 0)
            {
                matches = matches.Take(limit).ToList();
            }
            return new QuerySnapshot(matches.Select(d => new DocumentSnapshot(new DocumentReference(d.Key), d.Value)).ToList());
        }

        public Task<QuerySnapshot> GetSnapshotAsync()
        {
            return Task.FromResult(Run());
        }

        /// <summary>
        /// Calls back at once and again after each write to this query's collection.
        /// </summary>
        public FirestoreChangeListener Listen(Action<QuerySnapshot> callback)
        {
            var listener = new FirestoreChangeListener(this, callback);
            Store.AddListener(listener);
            // The callback runs on this thread now and later on the writing thread. Firestore
            // calls back on its own threads.
            listener.Notify();
            return listener;
        }
    }

    public sealed class CollectionReference : Query
    {
        internal CollectionReference(string path)
            : base(path, new List<Func<Dictionary<string, object>, bool>>(), null, 0)
        {
        }

        public DocumentReference Parent
        {
            get { return CollectionPath.Contains("/") ? new DocumentReference(CollectionPath.Substring(0, CollectionPath.LastIndexOf('/'))) : null; }
        }

        public DocumentReference Document(string id)
        {
            return new DocumentReference(CollectionPath + "/" + id);
        }

        public DocumentReference Document()
        {
            // Auto ids here are 20 lowercase hex digits. Firestore's are 20 letters and digits of
            // both cases.
            return Document(Guid.NewGuid().ToString("N").Substring(0, 20));
        }
    }

    public sealed class DocumentReference
    {
        internal DocumentReference(string path)
        {
            Path = path;
        }

        internal string Path { get; }

        public string Id
        {
            get { return Path.Substring(Path.LastIndexOf('/') + 1); }
        }

        public CollectionReference Parent
        {
            get { return new CollectionReference(Path.Substring(0, Path.LastIndexOf('/'))); }
        }

        public CollectionReference Collection(string path)
        {
            return new CollectionReference(Path + "/" + path);
        }

        public Task<DocumentSnapshot> GetSnapshotAsync()
        {
            Dictionary<string, object> fields;
            Store.Load().TryGetValue(Path, out fields);
            return Task.FromResult(new DocumentSnapshot(this, fields));
        }

        public Task<WriteResult> SetAsync(object documentData, SetOptions options = null)
        {
            var data = (Dictionary<string, object>)Store.ToStored(documentData);
            Store.Write(Path, old =>
            {
                if (options == null || !options.Merge || old == null)
                {
                    return data;
                }
                // Merging replaces whole top-level fields here. With MergeAll, Firestore also
                // merges inside nested maps.
                foreach (var field in data)
                {
                    old[field.Key] = field.Value;
                }
                return old;
            });
            return Task.FromResult(new WriteResult());
        }

        /// <summary>
        /// Changes the given fields of an existing document; a missing document throws.
        /// </summary>
        public Task<WriteResult> UpdateAsync(IDictionary<string, object> updates)
        {
            // Keys are used whole here. Firestore reads a dotted key such as "a.b" as a path into
            // a nested map.
            var data = (Dictionary<string, object>)Store.ToStored(updates);
            Store.Write(Path, old =>
            {
                if (old == null)
                {
                    throw new InvalidOperationException("No document to update: " + Path);
                }
                foreach (var field in data)
                {
                    old[field.Key] = field.Value;
                }
                return old;
            });
            return Task.FromResult(new WriteResult());
        }
    }

    public sealed class DocumentSnapshot
    {
        private readonly Dictionary<string, object> fields;

        internal DocumentSnapshot(DocumentReference reference, Dictionary<string, object> fields)
        {
            Reference = reference;
            this.fields = fields;
        }

        public DocumentReference Reference { get; }

        public string Id
        {
            get { return Reference.Id; }
        }

        public bool Exists
        {
            get { return fields != null; }
        }

        public bool ContainsField(string path)
        {
            return fields != null && fields.ContainsKey(path);
        }

        /// <summary>
        /// The field converted to T; a missing field throws.
        /// </summary>
        public T GetValue<T>(string path)
        {
            if (!ContainsField(path))
            {
                throw new InvalidOperationException("Field " + path + " not found in document " + Reference.Path);
            }
            return (T)Store.Convert(fields[path], typeof(T));
        }

        public T ConvertTo<T>()
        {
            return fields == null ? default(T) : (T)Store.Map(fields, typeof(T));
        }

        public Dictionary<string, object> ToDictionary()
        {
            return fields == null ? null : new Dictionary<string, object>(fields);
        }
    }

    public sealed class QuerySnapshot
    {
        internal QuerySnapshot(IReadOnlyList<DocumentSnapshot> documents)
        {
            Documents = documents;
        }

        public IReadOnlyList<DocumentSnapshot> Documents { get; }

        public int Count
        {
            get { return Documents.Count; }
        }
    }

    public sealed class FirestoreChangeListener
    {
        private readonly Action<QuerySnapshot> callback;
        private readonly TaskCompletionSource<bool> stopped = new TaskCompletionSource<bool>();

        internal FirestoreChangeListener(Query query, Action<QuerySnapshot> callback)
        {
            Query = query;
            this.callback = callback;
        }

        internal Query Query { get; }

        /// <summary>
        /// Completes when the listener is stopped.
        /// </summary>
        public Task ListenerTask
        {
            get { return stopped.Task; }
        }

        internal void Notify()
        {
            if (!stopped.Task.IsCompleted)
            {
                callback(Query.Run());
            }
        }

        public Task StopAsync()
        {
            Store.RemoveListener(this);
            stopped.TrySetResult(true);
            return stopped.Task;
        }
    }
}
