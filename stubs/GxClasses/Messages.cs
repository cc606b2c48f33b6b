// Stand-in for the GeneXus .NET runtime (GxClasses): the message list of an object (msglist),
// its items (SdtMessages_Message) and the texts of the standard GXM_ messages, in Spanish.
using System;
using System.Collections.Generic;

namespace GeneXus.Utils
{
	public class GxMessages
	{
		public static readonly Dictionary<string, string> Texts = new Dictionary<string, string> {
			{ "GXM_badnum", "Número inválido" },
			{ "GXM_del", "Eliminación inválida, existe información relacionada en %1" },
			{ "GXM_faildate", "Fecha inválida" },
			{ "GXM_getbeforeupd", "Debe obtener el registro antes de modificarlo" },
			{ "GXM_keynfound", "No existe el registro" },
			{ "GXM_lock", "El registro %1 está bloqueado por otro usuario" },
			{ "GXM_noupdate", "El registro ya existe" },
			{ "GXM_recdeleted", "El registro fue eliminado por otro usuario" },
			{ "GXM_sucadded", "Los datos han sido agregados." },
			{ "GXM_sucdeleted", "Los datos han sido eliminados." },
			{ "GXM_sucupdated", "Los datos han sido actualizados." },
			{ "GXM_unexp", "Error inesperado" },
			{ "GXM_waschg", "%1 fue modificado por otro usuario" },
		};
	}

}

namespace GeneXus.Application
{
	public partial class msglist
	{
		public class Item
		{
			public string Text;
			public string Id;
			public int Type;
			public string Att;
		}

		List<Item> _items = new List<Item>();
		public int DisplayMode;

		public void addItem( string text ) { addItem(text, "", 0, ""); }
		public void addItem( string text, int type, string att ) { addItem(text, "", type, att); }

		public void addItem( string text, string id, int type, string att )
		{
			_items.Add(new Item { Text = text, Id = id ?? "", Type = type, Att = att ?? "" });
		}

		public void removeAllItems( ) { _items.Clear(); }
		public int ItemCount { get { return _items.Count; } }
		public IList<Item> Items { get { return _items; } }

		// 1-based
		public string getItemValue( int i ) { return i >= 1 && i <= _items.Count ? _items[i - 1].Id : ""; }
		public string getItemText( int i ) { return i >= 1 && i <= _items.Count ? _items[i - 1].Text : ""; }
		public int getItemType( int i ) { return i >= 1 && i <= _items.Count ? _items[i - 1].Type : 0; }
	}
}
