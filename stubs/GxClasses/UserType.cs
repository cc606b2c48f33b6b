// Stand-in for the GeneXus .NET runtime (GxClasses): the base of structured data types (GxUserType)
// and the collections (GXBaseCollection, GxSimpleCollection), with their XML and JSON forms.
// The members of an SDT are its properties that carry [XmlElement]; their element name is the member's name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using GeneXus.Application;
using Newtonsoft.Json.Linq;

namespace GeneXus.Utils
{
	public interface IGxXmlItem
	{
		void WriteXml( XmlWriter w, string name );
		void ReadXml( XmlElement e );
		JToken ToJToken( );
		void FromJToken( JToken t );
	}

	[Serializable]
	public class GxUserType : IGxXmlItem
	{
		[XmlIgnore]
		[NonSerialized]
		protected IGxContext context;

		static readonly Dictionary<Type, List<KeyValuePair<string, PropertyInfo>>> _members = new Dictionary<Type, List<KeyValuePair<string, PropertyInfo>>>();

		internal static List<KeyValuePair<string, PropertyInfo>> Members( Type t )
		{
			lock ( _members )
			{
				List<KeyValuePair<string, PropertyInfo>> list;
				if ( !_members.TryGetValue(t, out list) )
				{
					list = new List<KeyValuePair<string, PropertyInfo>>();
					foreach ( PropertyInfo p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance) )
					{
						XmlElementAttribute el = p.GetCustomAttribute<XmlElementAttribute>();
						XmlArrayAttribute arr = p.GetCustomAttribute<XmlArrayAttribute>();
						string name = el != null ? el.ElementName : ( arr != null ? arr.ElementName : null );
						if ( name != null && p.CanRead ) list.Add(new KeyValuePair<string, PropertyInfo>(name, p));
					}
					_members[t] = list;
				}
				return list;
			}
		}

		internal PropertyInfo Member( string name )
		{
			foreach ( var kv in Members(GetType()) )
				if ( string.Equals(kv.Key, name, StringComparison.OrdinalIgnoreCase) ) return kv.Value;
			return null;
		}

		string RootName( )
		{
			XmlRootAttribute r = GetType().GetCustomAttribute<XmlRootAttribute>();
			return r != null && !string.IsNullOrEmpty(r.ElementName) ? r.ElementName : GetType().Name.Substring(3);
		}

		public virtual void SetDirty( string name ) { }

		public object GetMemberValue( string name )
		{
			PropertyInfo p = Member(name);
			return p == null ? null : p.GetValue(this);
		}

		/// <summary>
		/// The includeState and sNameSpace arguments are ignored in this stub, so the elements
		/// carry no namespace, unlike GeneXus, which writes the SDT in the namespace it is given.
		/// </summary>
		public virtual string ToXml( bool includeHeader, bool includeState, string name, string sNameSpace )
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			using ( XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = !includeHeader }) )
				WriteXml(w, string.IsNullOrEmpty(name) ? RootName() : name);
			return sb.ToString();
		}

		public virtual string ToXml( ) { return ToXml(false, true, "", ""); }

		public void WriteXml( XmlWriter w, string name )
		{
			w.WriteStartElement(name);
			foreach ( var kv in Members(GetType()) )
			{
				object v = kv.Value.GetValue(this);
				IGxXmlItem item = v as IGxXmlItem;
				if ( item != null ) item.WriteXml(w, kv.Key);
				else w.WriteElementString(kv.Key, GxValues.ToText(v));
			}
			w.WriteEndElement();
		}

		public virtual bool FromXml( string xml, GXBaseCollection<SdtMessages_Message> messages, string name, string sNameSpace )
		{
			if ( string.IsNullOrWhiteSpace(xml) ) return false;
			XmlDocument doc = new XmlDocument();
			try { doc.LoadXml(xml); }
			catch ( XmlException e )
			{
				if ( messages != null ) messages.Add(new SdtMessages_Message { gxTpr_Description = e.Message, gxTpr_Type = 1 }, 0);
				return false;
			}
			ReadXml(doc.DocumentElement);
			return true;
		}

		// the member's SDT or collection, created when it is empty; null for a simple value
		IGxXmlItem StructuredMember( PropertyInfo p )
		{
			IGxXmlItem item = p.GetValue(this) as IGxXmlItem;
			if ( item == null && typeof(IGxXmlItem).IsAssignableFrom(p.PropertyType) && p.CanWrite )
			{
				item = (IGxXmlItem)Activator.CreateInstance(p.PropertyType);
				p.SetValue(this, item);
			}
			return item;
		}

		public void ReadXml( XmlElement e )
		{
			foreach ( XmlNode n in e.ChildNodes )
			{
				XmlElement c = n as XmlElement;
				PropertyInfo p = c == null ? null : Member(c.LocalName);
				if ( p == null ) continue;
				IGxXmlItem item = StructuredMember(p);
				if ( item != null ) item.ReadXml(c);
				else if ( p.CanWrite ) p.SetValue(this, GxValues.FromText(c.InnerText, p.PropertyType));
			}
		}

		public JToken ToJToken( )
		{
			JObject o = new JObject();
			foreach ( var kv in Members(GetType()) )
			{
				object v = kv.Value.GetValue(this);
				IGxXmlItem item = v as IGxXmlItem;
				o[kv.Key] = item != null ? item.ToJToken() : GxValues.ToJValue(v);
			}
			return o;
		}

		public void FromJToken( JToken t )
		{
			JObject o = t as JObject;
			if ( o == null ) return;
			foreach ( JProperty jp in o.Properties() )
			{
				PropertyInfo p = Member(jp.Name);
				if ( p == null ) continue;
				IGxXmlItem item = StructuredMember(p);
				if ( item != null ) item.FromJToken(jp.Value);
				else if ( p.CanWrite ) p.SetValue(this, GxValues.FromText(jp.Value.Type == JTokenType.Date ? ( (DateTime)jp.Value ).ToString("s") : jp.Value.ToString(), p.PropertyType));
			}
		}

		/// <summary>
		/// Both flags are ignored in this stub, so every member is written, unlike GeneXus, where
		/// includeNonInitialized false leaves out members never set and includeState adds the state
		/// of a business component.
		/// </summary>
		public virtual string ToJSonString( bool includeState, bool includeNonInitialized ) { return ToJToken().ToString(Newtonsoft.Json.Formatting.None); }
		public virtual string ToJSonString( bool includeState ) { return ToJSonString(includeState, true); }
		public virtual string ToJSonString( ) { return ToJSonString(false, true); }

		public virtual bool FromJSonString( string s ) { return FromJSonString(s, null); }

		public virtual bool FromJSonString( string s, GXBaseCollection<SdtMessages_Message> messages )
		{
			try
			{
				FromJToken(JToken.Parse(s ?? ""));
				return true;
			}
			catch ( Newtonsoft.Json.JsonException e )
			{
				if ( messages != null ) messages.Add(new SdtMessages_Message { gxTpr_Description = e.Message, gxTpr_Type = 1 }, 0);
				return false;
			}
		}

		public virtual bool FromJSonFile( GxFile file, GXBaseCollection<SdtMessages_Message> messages )
		{
			if ( file == null || !file.Exists() )
			{
				if ( messages != null ) messages.Add(new SdtMessages_Message { gxTpr_Description = "File not found", gxTpr_Type = 1 }, 0);
				return false;
			}
			return FromJSonString(file.ReadAllText(""), messages);
		}

		public virtual bool FromJSonFile( GxFile file ) { return FromJSonFile(file, null); }

		public virtual object Clone( )
		{
			GxUserType c = (GxUserType)Activator.CreateInstance(GetType());
			c.context = context;
			c.FromXml(ToXml(), null, "", "");
			return c;
		}
	}

	// text forms of the values an SDT member holds
	public class GxValues
	{
		public static string ToText( object v )
		{
			if ( v == null ) return "";
			if ( v is DateTime )
			{
				DateTime d = (DateTime)v;
				if ( d == DateTime.MinValue ) return "0000-00-00";
				return d.TimeOfDay == TimeSpan.Zero ? d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : d.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
			}
			if ( v is bool ) return (bool)v ? "true" : "false";
			return Convert.ToString(v, CultureInfo.InvariantCulture);
		}

		public static JToken ToJValue( object v )
		{
			if ( v is DateTime ) return new JValue(ToText(v));
			return v == null ? JValue.CreateString("") : new JValue(v);
		}

		public static object FromText( string s, Type t )
		{
			s = s ?? "";
			if ( t == typeof(string) ) return s;
			if ( t == typeof(bool) ) return StringUtil.StrToBool(s);
			if ( t == typeof(DateTime) )
			{
				DateTime d;
				return DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
			}
			if ( t == typeof(Guid) )
			{
				Guid g;
				return Guid.TryParse(s, out g) ? g : Guid.Empty;
			}
			if ( t.IsPrimitive || t == typeof(decimal) )
				return Convert.ChangeType(NumberUtil.Val(s), t, CultureInfo.InvariantCulture);
			return null;
		}
	}

	[XmlType(TypeName = "Message", Namespace = "GeneXus")]
	[Serializable]
	public class SdtMessages_Message : GxUserType
	{
		public SdtMessages_Message( ) { }
		public SdtMessages_Message( IGxContext context ) { this.context = context; }

		[XmlElement(ElementName = "Id")]
		public string gxTpr_Id { get; set; } = "";

		[XmlElement(ElementName = "Type")]
		public short gxTpr_Type { get; set; }

		[XmlElement(ElementName = "Description")]
		public string gxTpr_Description { get; set; } = "";
	}

	// collection of simple values; positions are 1-based
	public class GxSimpleCollection<T> : IGxXmlItem, IEnumerable
	{
		protected List<T> list = new List<T>();

		public int Count { get { return list.Count; } }
		public void Add( T item ) { list.Add(item); }

		// idx 0 appends; otherwise the item is inserted at that position
		public void Add( T item, int idx )
		{
			if ( idx <= 0 || idx > list.Count ) list.Add(item);
			else list.Insert(idx - 1, item);
		}

		public T Item( int i ) { return list[i - 1]; }
		public string GetString( int i ) { return Convert.ToString(list[i - 1], CultureInfo.InvariantCulture); }
		public decimal GetNumeric( int i ) { return Convert.ToDecimal(list[i - 1], CultureInfo.InvariantCulture); }
		public void Clear( ) { list.Clear(); }
		public int IndexOf( T item ) { return list.IndexOf(item) + 1; }
		public void RemoveItem( int i ) { list.RemoveAt(i - 1); }
		public IEnumerator GetEnumerator( ) { return list.GetEnumerator(); }

		public object CurrentItem { get; set; }

		public void WriteXml( XmlWriter w, string name )
		{
			w.WriteStartElement(name);
			foreach ( T item in list )
			{
				IGxXmlItem x = item as IGxXmlItem;
				if ( x != null ) x.WriteXml(w, ItemName());
				else w.WriteElementString("item", GxValues.ToText(item));
			}
			w.WriteEndElement();
		}

		protected virtual string ItemName( ) { return "item"; }

		public void ReadXml( XmlElement e )
		{
			list.Clear();
			foreach ( XmlNode n in e.ChildNodes )
			{
				XmlElement c = n as XmlElement;
				if ( c == null ) continue;
				if ( typeof(IGxXmlItem).IsAssignableFrom(typeof(T)) )
				{
					T item = Activator.CreateInstance<T>();
					( (IGxXmlItem)item ).ReadXml(c);
					list.Add(item);
				}
				else list.Add((T)GxValues.FromText(c.InnerText, typeof(T)));
			}
		}

		public JToken ToJToken( )
		{
			JArray a = new JArray();
			foreach ( T item in list )
			{
				IGxXmlItem x = item as IGxXmlItem;
				a.Add(x != null ? x.ToJToken() : GxValues.ToJValue(item));
			}
			return a;
		}

		public void FromJToken( JToken t )
		{
			list.Clear();
			JArray a = t as JArray;
			if ( a == null ) return;
			foreach ( JToken j in a )
			{
				if ( typeof(IGxXmlItem).IsAssignableFrom(typeof(T)) )
				{
					T item = Activator.CreateInstance<T>();
					( (IGxXmlItem)item ).FromJToken(j);
					list.Add(item);
				}
				else list.Add((T)GxValues.FromText(j.ToString(), typeof(T)));
			}
		}

		/// <summary>
		/// The header is always left out in this stub, whatever includeHeader says, unlike GeneXus,
		/// where includeHeader true starts the text with the XML declaration.
		/// </summary>
		public string ToXml( bool includeHeader, bool includeState, string name, string sNameSpace )
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			using ( XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }) )
				WriteXml(w, string.IsNullOrEmpty(name) ? "Collection" : name);
			return sb.ToString();
		}

		public bool FromXml( string xml, GXBaseCollection<SdtMessages_Message> messages, string name, string sNameSpace )
		{
			if ( string.IsNullOrWhiteSpace(xml) ) return false;
			XmlDocument doc = new XmlDocument();
			// In this stub, malformed XML throws XmlException out of this call and messages is not
			// used, unlike GeneXus, where FromXml answers false on such input.
			doc.LoadXml(xml);
			ReadXml(doc.DocumentElement);
			return true;
		}

		public string ToJSonString( bool includeState ) { return ToJToken().ToString(Newtonsoft.Json.Formatting.None); }

		public bool FromJSonString( string s )
		{
			try { FromJToken(JToken.Parse(s ?? "")); return true; }
			catch ( Newtonsoft.Json.JsonException ) { return false; }
		}
	}

	// collection of SDT items
	public class GXBaseCollection<T> : GxSimpleCollection<T> where T : GxUserType, new()
	{
		string _itemName;

		public GXBaseCollection( ) { }
		public GXBaseCollection( IGxContext context, string itemName, string nameSpace ) { _itemName = itemName; }

		protected override string ItemName( )
		{
			if ( !string.IsNullOrEmpty(_itemName) ) return _itemName;
			XmlTypeAttribute a = typeof(T).GetCustomAttribute<XmlTypeAttribute>();
			return a != null && !string.IsNullOrEmpty(a.TypeName) ? a.TypeName : typeof(T).Name;
		}

		// "A,B" sorts by the members A then B; a member written "[A]" sorts descending
		public void Sort( string members )
		{
			string[] keys = ( members ?? "" ).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(k => k.Trim()).ToArray();
			list = list.OrderBy(x => x, Comparer<T>.Create(( a, b ) => {
				foreach ( string k in keys )
				{
					bool desc = k.StartsWith("[");
					string name = k.Trim('[', ']');
					int c = Comparer.Default.Compare(a.GetMemberValue(name), b.GetMemberValue(name));
					if ( c != 0 ) return desc ? -c : c;
				}
				return 0;
			})).ToList();
		}
	}
}
