// Stands in for the newsletter's server, which can't be had here: a small HTTP server on 127.0.0.1.
// A POST to /subscribe with the form's fields name, email, Igrica and list adds the subscriber to that
// list and answers 200 with a short JSON body; one that lacks name or email answers 400. Each
// subscriber is printed as it comes and can be read back from Pretplatnici.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public class ServerNewslettera
{
	HttpListener slusalac = new HttpListener();
	public List<Dictionary<string, string>> Pretplatnici = new List<Dictionary<string, string>>();
	public string Adresa { get; private set; }

	// Starts on a free port; Adresa is then the address to post the form to.
	public void Pokreni()
	{
		TcpListener proba = new TcpListener(IPAddress.Loopback, 0);
		proba.Start();
		int port = ((IPEndPoint)proba.LocalEndpoint).Port;
		proba.Stop();
		slusalac.Prefixes.Add("http://127.0.0.1:" + port + "/");
		slusalac.Start();
		Adresa = "http://127.0.0.1:" + port + "/subscribe";
		new Thread(Slusaj) { IsBackground = true }.Start();
	}

	public void Zaustavi()
	{
		slusalac.Close();
	}

	void Slusaj()
	{
		while (slusalac.IsListening)
		{
			HttpListenerContext veza;
			try { veza = slusalac.GetContext(); }
			catch (Exception) { return; }
			Odgovori(veza);
		}
	}

	void Odgovori(HttpListenerContext veza)
	{
		Dictionary<string, string> polja = new Dictionary<string, string>();
		foreach (string par in new StreamReader(veza.Request.InputStream).ReadToEnd().Split('&', StringSplitOptions.RemoveEmptyEntries))
		{
			string[] delovi = par.Split('=', 2);
			polja[Uri.UnescapeDataString(delovi[0].Replace('+', ' '))] = delovi.Length > 1 ? Uri.UnescapeDataString(delovi[1].Replace('+', ' ')) : string.Empty;
		}
		string telo;
		if (veza.Request.HttpMethod != "POST" || veza.Request.Url.AbsolutePath != "/subscribe")
		{
			veza.Response.StatusCode = 404;
			telo = "{\"error\":\"not found\"}";
		}
		else if (string.IsNullOrEmpty(Polje(polja, "name")) || string.IsNullOrEmpty(Polje(polja, "email")))
		{
			veza.Response.StatusCode = 400;
			telo = "{\"error\":\"name and email are required\"}";
		}
		else
		{
			lock (Pretplatnici) Pretplatnici.Add(polja);
			Console.WriteLine("Newsletter: " + polja["name"] + " <" + polja["email"] + "> na listi " + Polje(polja, "list") + " (" + Polje(polja, "Igrica") + ")");
			telo = "{\"status\":\"subscribed\",\"list\":\"" + Polje(polja, "list") + "\"}";
		}
		byte[] bajtovi = Encoding.UTF8.GetBytes(telo);
		veza.Response.ContentType = "application/json";
		veza.Response.OutputStream.Write(bajtovi, 0, bajtovi.Length);
		veza.Response.Close();
	}

	static string Polje(Dictionary<string, string> polja, string ime)
	{
		return polja.TryGetValue(ime, out string vrednost) ? vrednost : null;
	}
}
