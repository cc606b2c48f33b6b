// Stand-in for the GeneXus .NET runtime (GxClasses): the mail classes of GeneXus.Mail (GXSMTPSession,
// GXMailMessage, GXMailRecipient), handing on to System.Net.Mail. Errors are reported as the GeneXus
// classes do: ErrCode (0 when all went well) and ErrDescription.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;

namespace GeneXus.Mail
{
	public class GXMailRecipient
	{
		public GXMailRecipient( ) { }
		public GXMailRecipient( string name, string address ) { Name = name; Address = address; }

		public string Name { get; set; } = "";
		public string Address { get; set; } = "";

		// an address written "Name" <address> keeps its own name
		internal MailAddress ToMailAddress( )
		{
			MailAddress a = new MailAddress(( Address ?? "" ).Trim());
			return string.IsNullOrEmpty(a.DisplayName) && !string.IsNullOrEmpty(Name) ? new MailAddress(a.Address, Name) : a;
		}
	}

	public class GXMailRecipientCollection
	{
		readonly List<GXMailRecipient> _list = new List<GXMailRecipient>();
		public int Count { get { return _list.Count; } }
		public void Add( GXMailRecipient r ) { _list.Add(r); }
		public void Clear( ) { _list.Clear(); }
		public GXMailRecipient Item( int i ) { return _list[i - 1]; }
		internal IEnumerable<GXMailRecipient> Items { get { return _list; } }
	}

	public class GXMailMessage
	{
		public GXMailRecipientCollection To { get; } = new GXMailRecipientCollection();
		public GXMailRecipientCollection CC { get; } = new GXMailRecipientCollection();
		public GXMailRecipientCollection BCC { get; } = new GXMailRecipientCollection();
		public string Subject { get; set; } = "";
		public string Text { get; set; } = "";
		public string HTMLText { get; set; } = "";
	}

	public class GXSMTPSession
	{
		string _path;
		bool _logged;

		public GXSMTPSession( ) { }
		public GXSMTPSession( string path ) { _path = path; }

		public string Host { get; set; } = "";
		public int Port { get; set; } = 25;
		public GXMailRecipient Sender { get; set; } = new GXMailRecipient();
		public short Authentication { get; set; }
		public string UserName { get; set; } = "";
		public string Password { get; set; } = "";
		public short Secure { get; set; }
		public int Timeout { get; set; } = 30;
		public short ErrDisplay { get; set; }
		public short ErrCode { get; private set; }
		public string ErrDescription { get; private set; } = "";

		void Error( short code, string text )
		{
			ErrCode = code;
			ErrDescription = text;
		}

		// checks the settings; the connection itself is made for each message
		public void Login( )
		{
			// In the GeneXus runtime Login connects to the server. In this stub it does not, so a
			// host that can't be reached or a wrong password only shows up at Send.
			Error(0, "");
			if ( string.IsNullOrWhiteSpace(Host) ) { Error(3, "Host name not given"); return; }
			if ( Authentication == 1 && string.IsNullOrEmpty(UserName) ) { Error(3, "User name not given"); return; }
			try { Sender.ToMailAddress(); }
			catch ( FormatException e ) { Error(3, "Invalid sender address: " + e.Message); return; }
			_logged = true;
		}

		public void Send( GXMailMessage msg )
		{
			if ( !_logged ) { Error(4, "Not logged in"); return; }
			Error(0, "");
			try
			{
				using ( MailMessage m = new MailMessage() )
				using ( SmtpClient c = new SmtpClient(Host.Trim(), Port) )
				{
					m.From = Sender.ToMailAddress();
					foreach ( GXMailRecipient r in msg.To.Items ) m.To.Add(r.ToMailAddress());
					foreach ( GXMailRecipient r in msg.CC.Items ) m.CC.Add(r.ToMailAddress());
					foreach ( GXMailRecipient r in msg.BCC.Items ) m.Bcc.Add(r.ToMailAddress());
					if ( m.To.Count + m.CC.Count + m.Bcc.Count == 0 ) { Error(5, "No recipients"); return; }
					m.Subject = msg.Subject ?? "";
					m.IsBodyHtml = !string.IsNullOrEmpty(msg.HTMLText);
					m.Body = m.IsBodyHtml ? msg.HTMLText : ( msg.Text ?? "" );
					c.EnableSsl = Secure != 0;
					c.Timeout = Math.Max(1, Timeout) * 1000;
					c.DeliveryMethod = SmtpDeliveryMethod.Network;
					if ( Authentication == 1 ) c.Credentials = new NetworkCredential(UserName, Password);
					c.Send(m);
				}
			}
			catch ( Exception e ) when ( e is SmtpException || e is FormatException || e is InvalidOperationException )
			{
				Error(e is FormatException ? (short)5 : (short)1, e.InnerException != null ? e.Message + " " + e.InnerException.Message : e.Message);
			}
		}

		public void Logout( ) { _logged = false; }
	}
}
