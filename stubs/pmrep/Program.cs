// A stand-in for Informatica's pmrep command-line client, so the repository dialog can be built,
// run and tested without a PowerCenter repository. It knows three commands:
//   pmrep connect -r REPOSITORY -d DOMAIN -n USER -x PASSWORD
//   pmrep listobjects -o folder | -o mapping -f FOLDER | -o mapplet -f FOLDER
//   pmrep objectexport -n NAME -o mapping|mapplet -f FOLDER -u FILE.xml
// Its repositories are the PowerCenter exports in the store folder beside the program, one file
// per repository named REPOSITORY.xml. connect accepts any domain, user and password and keeps the
// repository name in pmrep.cnx in the working folder; the other commands need that file. Output
// keeps roughly to pmrep's: one line per object ("mapping NAME", or a folder's name alone), then
// ".listobjects completed successfully."; the other commands end with "<command> completed
// successfully."; a failure prints its reason and "<command> failed." and exits with 1.

namespace pmrep
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Xml;

	internal static class Program
	{
		private const string ConnectionFile = "pmrep.cnx";

		private static int Main(string[] args)
		{
			if (args.Length == 0)
			{
				Console.WriteLine("Usage: pmrep connect | listobjects | objectexport [options]");
				return 1;
			}

			string command = args[0].ToLowerInvariant();
			var options = new Dictionary<string, string>();
			for (int i = 1; i + 1 < args.Length; i += 2)
			{
				options[args[i]] = args[i + 1];
			}

			try
			{
				switch (command)
				{
					case "connect":
						usrConnect(options);
						break;
					case "listobjects":
						usrListObjects(options);
						break;
					case "objectexport":
						usrObjectExport(options);
						break;
					default:
						throw new ApplicationException(string.Format("Unknown command [{0}].", args[0]));
				}
			}
			catch (ApplicationException ex)
			{
				Console.WriteLine(ex.Message);
				Console.WriteLine("{0} failed.", command);
				return 1;
			}
			// pmrep starts the success line of listobjects with a dot, after the listed objects.
			Console.WriteLine("{0}{1} completed successfully.", command == "listobjects" ? "." : "", command);
			return 0;
		}

		#region Commands

		private static void usrConnect(Dictionary<string, string> options)
		{
			string repository = usrOption(options, "-r");
			if (!File.Exists(usrStoreFile(repository)))
			{
				throw new ApplicationException(string.Format("Failed to connect to repository service [{0}]: the repository does not exist.", repository));
			}
			File.WriteAllText(ConnectionFile, repository);
			Console.WriteLine("Connected to repository {0} in {1} as user {2}", repository, usrOption(options, "-d"), usrOption(options, "-n"));
		}

		private static void usrListObjects(Dictionary<string, string> options)
		{
			XmlElement repository = usrLoadRepository().DocumentElement["REPOSITORY"];
			string type = usrOption(options, "-o").ToLowerInvariant();
			if (type == "folder")
			{
				foreach (XmlElement folder in repository.SelectNodes("FOLDER"))
				{
					Console.WriteLine(folder.GetAttribute("NAME"));
				}
				return;
			}

			string element = usrObjectElement(type);
			foreach (XmlElement obj in usrFolder(repository, usrOption(options, "-f")).SelectNodes(element))
			{
				Console.WriteLine("{0} {1}", type, obj.GetAttribute("NAME"));
			}
		}

		/// <summary>
		/// Writes a copy of the repository's export holding only the named mapping or mapplet, its
		/// folder, and the sources, targets, reusable transformations and mapplets it uses.
		/// </summary>
		private static void usrObjectExport(Dictionary<string, string> options)
		{
			XmlDocument doc = usrLoadRepository();
			XmlElement repository = doc.DocumentElement["REPOSITORY"];
			string name = usrOption(options, "-n");
			string type = usrOption(options, "-o").ToLowerInvariant();
			string file = usrOption(options, "-u");
			XmlElement folder = usrFolder(repository, usrOption(options, "-f"));

			XmlElement obj = usrChild(folder, usrObjectElement(type), name);
			if (obj == null)
			{
				throw new ApplicationException(string.Format("Object [{0}] of type [{1}] does not exist in folder [{2}].", name, type, folder.GetAttribute("NAME")));
			}

			var keep = new HashSet<XmlNode>();
			usrCollect(folder, obj, keep);

			foreach (XmlNode other in repository.SelectNodes("FOLDER").Cast<XmlNode>().ToList())
			{
				if (other != folder) { repository.RemoveChild(other); }
			}
			foreach (XmlNode child in folder.ChildNodes.Cast<XmlNode>().ToList())
			{
				if (!keep.Contains(child)) { folder.RemoveChild(child); }
			}

			// The DOCTYPE is made anew: saving the loaded one would add an empty internal subset.
			doc.ReplaceChild(doc.CreateDocumentType("POWERMART", null, "powrmart.dtd", null), doc.DocumentType);
			doc.Save(file);
			Console.WriteLine("Exported {0} object(s) - 0 Error(s), - 0 Warning(s)", keep.Count);
		}

		#endregion

		#region Store

		private static string usrStoreFile(string repository)
		{
			return Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "store"), repository + ".xml");
		}

		/// <summary>
		/// Loads the export of the repository named in the connection file.
		/// </summary>
		private static XmlDocument usrLoadRepository()
		{
			if (!File.Exists(ConnectionFile))
			{
				throw new ApplicationException("There is no connection to a repository: run pmrep connect first.");
			}
			string repository = File.ReadAllText(ConnectionFile).Trim();
			string file = usrStoreFile(repository);
			if (!File.Exists(file))
			{
				throw new ApplicationException(string.Format("Failed to connect to repository service [{0}].", repository));
			}

			var doc = new XmlDocument();
			// The DOCTYPE names powrmart.dtd, which is not at hand; a null resolver leaves it unread.
			doc.XmlResolver = null;
			doc.Load(file);
			return doc;
		}

		private static XmlElement usrFolder(XmlElement repository, string name)
		{
			XmlElement folder = usrChild(repository, "FOLDER", name);
			if (folder == null)
			{
				throw new ApplicationException(string.Format("Folder [{0}] does not exist in repository [{1}].", name, repository.GetAttribute("NAME")));
			}
			return folder;
		}

		private static XmlElement usrChild(XmlElement parent, string element, string name)
		{
			foreach (XmlElement child in parent.SelectNodes(element))
			{
				if (child.GetAttribute("NAME") == name) { return child; }
			}
			return null;
		}

		private static string usrObjectElement(string type)
		{
			switch (type)
			{
				case "mapping": return "MAPPING";
				case "mapplet": return "MAPPLET";
				default: throw new ApplicationException(string.Format("Object type [{0}] is not supported.", type));
			}
		}

		/// <summary>
		/// Adds the object and the folder's definitions its instances use to keep, following
		/// mapplets into their own instances.
		/// </summary>
		private static void usrCollect(XmlElement folder, XmlElement obj, HashSet<XmlNode> keep)
		{
			if (!keep.Add(obj)) { return; }
			foreach (XmlElement ins in obj.SelectNodes("INSTANCE"))
			{
				string type = ins.GetAttribute("TYPE");
				string name = ins.GetAttribute("TRANSFORMATION_NAME");
				XmlElement used = null;
				switch (type)
				{
					case "SOURCE":
					case "TARGET":
					case "MAPPLET":
						used = usrChild(folder, type, name);
						break;
					case "TRANSFORMATION":
						// Non-reusable transformations are defined inside the mapping itself.
						if (ins.GetAttribute("REUSABLE") == "YES") { used = usrChild(folder, type, name); }
						break;
				}
				if (used != null) { usrCollect(folder, used, keep); }
			}
		}

		#endregion

		private static string usrOption(Dictionary<string, string> options, string option)
		{
			string value;
			if (!options.TryGetValue(option, out value))
			{
				throw new ApplicationException(string.Format("Option {0} is required.", option));
			}
			return value;
		}
	}
}
