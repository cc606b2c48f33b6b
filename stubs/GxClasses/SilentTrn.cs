// Stand-in for the GeneXus .NET runtime (GxClasses): business components. A component (IGxSilentTrn)
// is used through its SDT (GxSilentTrnSdt): Load, Check, Save, Delete, Success/Fail and the message
// list each run the component's own rules and cursors. Also the members of the web object base, the
// context, the data stores and the message list that the components call.
using System;
using System.Collections.Generic;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;

namespace GeneXus.Utils
{
	public interface IGxSilentTrn
	{
		IGxContext context { get; set; }
		void initialize( );
		void LoadKey( Object[] obj );
		void Save( );
		void Check( );
		int Errors( );
		msglist GetMessages( );
		string GetMode( );
		void SetMode( string lMode );
		void SetSDT( GxSilentTrnSdt sdt, short sdtToBc );
	}

	public class GxContentInfo
	{
	}

	// the SDT of a business component: its calls go to the component, which reads and writes the SDT
	[Serializable]
	public class GxSilentTrnSdt : GxUserType
	{
		[NonSerialized]
		IGxSilentTrn _trn;
		HashSet<string> _dirties = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

		public GxSilentTrnSdt( ) { }
		public GxSilentTrnSdt( IGxContext context ) { this.context = context; }

		public IGxSilentTrn getTransaction( ) { return _trn; }
		public void setTransaction( IGxSilentTrn trn ) { _trn = trn; }

		public override void SetDirty( string name ) { _dirties.Add(name); }
		public bool IsDirty( string name ) { return _dirties.Contains(name); }

		public virtual void Save( ) { _trn.Save(); }
		public virtual void Check( ) { _trn.Check(); }

		// a loaded row is deleted by saving it in delete mode
		public virtual void Delete( )
		{
			_trn.SetMode("DLT");
			_trn.Save();
		}

		public bool Success( ) { return _trn.Errors() == 0; }
		public bool Fail( ) { return _trn.Errors() != 0; }

		public GXBaseCollection<SdtMessages_Message> GetMessages( )
		{
			GXBaseCollection<SdtMessages_Message> messages = new GXBaseCollection<SdtMessages_Message>();
			foreach ( msglist.Item i in _trn.GetMessages().Items )
				messages.Add(new SdtMessages_Message(context) { gxTpr_Id = i.Id, gxTpr_Type = (short)i.Type, gxTpr_Description = i.Text });
			return messages;
		}
	}

	// the rows of a component's subordinate level
	public class GXBCLevelCollection<T> : GXBaseCollection<T> where T : GxUserType, new()
	{
		public GXBCLevelCollection( ) { }
		public GXBCLevelCollection( IGxContext context, string itemName, string nameSpace ) : base(context, itemName, nameSpace) { }

		public void ClearCollection( ) { list.Clear(); }

		// 1-based
		public void RemoveElement( int idx ) { list.RemoveAt(idx - 1); }
	}
}

namespace GeneXus.Application
{
	using GeneXus.Utils;

	public partial class msglist
	{
		public void addItem( string text, string id, int type, string att, bool gxOnly )
		{
			addItem(text, id, type, att);
		}
	}

	public partial interface IGxContext
	{
		void RollbackDataStores( string callerName, IDataStoreProvider provider );
	}

}

namespace GeneXus.Http
{
	using GeneXus.Utils;

	public abstract partial class GXHttpHandler
	{
		// the context as a property, so that it answers for IGxSilentTrn.context
		public new IGxContext context
		{
			get { return base.context; }
			set { base.context = value; }
		}

		protected virtual void createObjects( ) { }

		protected object getParm( Object[] parms, int index )
		{
			return parms[index];
		}

		public void flushBuffer( )
		{
			if ( context != null && context.HttpContext != null ) context.HttpContext.Response.Flush();
		}
	}
}
