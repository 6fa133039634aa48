// Stand-in for the RALNEVO web services, which can't be reached from here. It hosts the
// program's own five contracts over plain http on localhost, at the paths that Form1 uses,
// and works from what it receives. Its state lives in the folder given on its command line:
// agencies.txt names the agencies it knows, one "user-id password" a line (the agency number
// is the user id less its first three characters); machine ids, the batches received and the
// files asked for are kept beside it.
// Usage: mono RalnevoServer.exe PORT STATE-FOLDER
namespace RalnevoServer
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.ServiceModel;
    using ICSharpCode.SharpZipLib.Zip;
    using EVTATEC.ServGenererIDMachineClient;
    using EVTATEC.ServActivIdMachineClient;
    using DP = EVTATEC.ServDestiDPClient;
    using EC = EVTATEC.ServDestiECClient;
    using FE = EVTATEC.ServDestiFichErrClient;

    public class Program
    {
        static void Main(string[] args)
        {
            Store.Folder = Path.GetFullPath(args[1]);
            string strBase = "http://localhost:" + args[0];

            Host(typeof(GenerIdMachn), typeof(IServGenerIdMachn), strBase + "/TIP/OP/OPY_InscSuspAgenc/OPY1_ServGenerIdMachn_svc/ServGenerIdMachn.svc");
            Host(typeof(ActivIdMachn), typeof(IServActivIdMachn), strBase + "/TIP/OP/OPY_InscSuspAgenc/OPY1_ServActivIdMachn_svc/ServActivIdMachn.svc");
            Host(typeof(DestiDP), typeof(DP.IServDestiDP), strBase + "/tip/OP/OPX_GereEchgInfoPaimt/OPX1_ServTranfMsgFich_svc/ServDestiDP.svc");
            Host(typeof(DestiEC), typeof(EC.IServDestiEC), strBase + "/tip/OP/OPX_GereEchgInfoPaimt/OPX1_ServTranfMsgFich_svc/ServDestiEC.svc");
            Host(typeof(DestiFichErr), typeof(FE.IServDestiFichErr), strBase + "/tip/OP/OPX_GereEchgInfoPaimt/OPX1_ServTranfMsgFich_svc/ServDestiFichErr.svc");

            Console.WriteLine("RalnevoServer ready on " + strBase);
            Thread.Sleep(Timeout.Infinite);
        }

        private static void Host(Type service, Type contract, string address)
        {
            // Same limits as the program's binding in app.config
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.MaxReceivedMessageSize = 67108864;
            binding.MaxBufferSize = 67108864;
            binding.ReaderQuotas.MaxArrayLength = 67108864;
            binding.ReaderQuotas.MaxStringContentLength = 67108864;

            ServiceHost host = new ServiceHost(service);
            host.AddServiceEndpoint(contract, binding, address);
            host.Open();
        }
    }

    /// <summary>
    /// The server's state on disk, and the error answer that Form1's ParseRAMQXMLString reads.
    /// </summary>
    public static class Store
    {
        public static string Folder;
        public static readonly object Lock = new object();

        public static string Error(string strCode, string strText)
        {
            return "<Retour><Erreur>" + strText + "</Erreur><CodeErreur>" + strCode + "</CodeErreur></Retour>";
        }

        public static string File(params string[] parts)
        {
            string strFile = Path.Combine(Folder, Path.Combine(parts));
            Directory.CreateDirectory(Path.GetDirectoryName(strFile));
            return strFile;
        }

        public static bool KnownAgency(string strAgency, string strUser = null, string strPassword = null)
        {
            foreach (string strLine in System.IO.File.ReadAllLines(File("agencies.txt")))
            {
                string[] parts = strLine.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 2 && parts[0].Length > 3 && parts[0].Substring(3) == strAgency
                    && (strUser == null || (parts[0] == strUser && parts[1] == strPassword)))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A new number each call, kept across restarts: exchange, machine and acknowledgement numbers.
        /// </summary>
        public static string NewNumber()
        {
            string strCounter = File("counter.txt");
            int iNext = (System.IO.File.Exists(strCounter) ? Int32.Parse(System.IO.File.ReadAllText(strCounter)) : 0) + 1;
            System.IO.File.WriteAllText(strCounter, iNext.ToString());
            return iNext.ToString("D8");
        }

        public static string NewPassword()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        // A machine's file holds its current password, then the one given but not yet confirmed.
        public static string[] Machine(string strAgency, string strIdMachine)
        {
            string strFile = File("machines", strAgency, strIdMachine + ".txt");
            return System.IO.File.Exists(strFile) ? System.IO.File.ReadAllLines(strFile) : null;
        }

        public static void Machine(string strAgency, string strIdMachine, string strCurrent, string strPending)
        {
            System.IO.File.WriteAllLines(File("machines", strAgency, strIdMachine + ".txt"), new string[] { strCurrent, strPending });
        }

        public static string[] Batches(string strAgency)
        {
            return Directory.GetFiles(Path.GetDirectoryName(File("batches", strAgency, "x")), "*.zip").OrderBy(f => f).ToArray();
        }

        /// <summary>
        /// Zips one file for the agency and records the demand under a new acknowledgement
        /// number, with the batches it reports on.
        /// </summary>
        public static byte[] Demand(string strAgency, string strFileName, string strText, string[] batches, out string strAck)
        {
            strAck = NewNumber();
            System.IO.File.WriteAllLines(File("demands", strAgency, strAck + ".txt"), batches);

            MemoryStream output = new MemoryStream();
            using (ZipOutputStream zip = new ZipOutputStream(output))
            {
                byte[] data = new UTF8Encoding(true).GetPreamble().Concat(Encoding.UTF8.GetBytes(strText)).ToArray();
                zip.PutNextEntry(new ZipEntry(strFileName));
                zip.Write(data, 0, data.Length);
            }
            return output.ToArray();
        }

        /// <summary>
        /// Acknowledges a demand: its batches are marked reported. An unknown number is an error.
        /// </summary>
        public static string Correller(string strAgency, string strAck)
        {
            string strDemand = File("demands", strAgency, strAck + ".txt");
            if (!System.IO.File.Exists(strDemand))
                return Error("2004", "Unknown acknowledgement number " + strAck);

            foreach (string strBatch in System.IO.File.ReadAllLines(strDemand))
                System.IO.File.WriteAllText(Path.ChangeExtension(strBatch, ".reported"), strAck);
            System.IO.File.Delete(strDemand);
            return string.Empty;
        }

        /// <summary>
        /// Calls each file of a batch zip with its name and bytes.
        /// </summary>
        public static void Entries(string strBatch, Action<string, byte[]> action)
        {
            using (ZipFile zip = new ZipFile(strBatch))
            {
                foreach (ZipEntry entry in zip)
                {
                    MemoryStream data = new MemoryStream();
                    zip.GetInputStream(entry).CopyTo(data);
                    action(entry.Name, data.ToArray());
                }
            }
        }
    }

    public class GenerIdMachn : IServGenerIdMachn
    {
        public void GenererIDMachine(ref string _CodeErreur, string _strNoIntervenant, string _strIDUtilisateur, string _strMotDePasse, ref string _strIDMachine, ref string _strMotDePasseMachine)
        {
            lock (Store.Lock)
            {
                _CodeErreur = string.Empty;
                if (!Store.KnownAgency(_strNoIntervenant, _strIDUtilisateur, _strMotDePasse))
                {
                    _CodeErreur = Store.Error("1001", "Agency " + _strNoIntervenant + ": user ID or password refused");
                    return;
                }
                _strIDMachine = "M" + Store.NewNumber();
                _strMotDePasseMachine = Store.NewPassword();
                Store.Machine(_strNoIntervenant, _strIDMachine, string.Empty, _strMotDePasseMachine);
            }
        }

        // Form1 sends the agency number, the machine id and the machine password
        public void ConfirmerGenerationIDMachine(ref string _CodeErreur, string _strNoIntervenant, string _strIDUtilisateur, string _strMotDePasse)
        {
            lock (Store.Lock)
            {
                _CodeErreur = string.Empty;
                string[] machine = Store.Machine(_strNoIntervenant, _strIDUtilisateur);
                if (machine == null || machine[1].Length == 0 || machine[1] != _strMotDePasse)
                    _CodeErreur = Store.Error("1002", "Machine ID " + _strIDUtilisateur + " was not generated with this password");
                else
                    Store.Machine(_strNoIntervenant, _strIDUtilisateur, _strMotDePasse, string.Empty);
            }
        }
    }

    public class ActivIdMachn : IServActivIdMachn
    {
        public void ActiverIDMachine(ref string _CodeErreur, string _strNoIntervenant, string _strIDMachine, string _strAncienMotDePasse, ref string _strMotDePasseMachine)
        {
            lock (Store.Lock)
            {
                _CodeErreur = string.Empty;
                string[] machine = Store.Machine(_strNoIntervenant, _strIDMachine);
                if (machine == null || machine[0].Length == 0 || machine[0] != _strAncienMotDePasse)
                {
                    _CodeErreur = Store.Error("1003", "Machine ID " + _strIDMachine + ": password refused");
                    return;
                }
                _strMotDePasseMachine = Store.NewPassword();
                Store.Machine(_strNoIntervenant, _strIDMachine, machine[0], _strMotDePasseMachine);
            }
        }

        public void ConfirmerActivationIdMachine(ref string _CodeErreur, string _strNoIntervenant, string _strIDMachine, string _strAncienMotDePasse, string _strMotDePasseMachine)
        {
            lock (Store.Lock)
            {
                _CodeErreur = string.Empty;
                string[] machine = Store.Machine(_strNoIntervenant, _strIDMachine);
                if (machine == null || machine[0] != _strAncienMotDePasse || machine[1].Length == 0 || machine[1] != _strMotDePasseMachine)
                    _CodeErreur = Store.Error("1004", "Machine ID " + _strIDMachine + ": activation not confirmed");
                else
                    Store.Machine(_strNoIntervenant, _strIDMachine, _strMotDePasseMachine, string.Empty);
            }
        }
    }

    public class DestiDP : DP.IServDestiDP
    {
        public DP.InitierEnvoiResponse InitierEnvoi(DP.InitierEnvoiRequest request)
        {
            lock (Store.Lock)
            {
                DP.EnteteRALNEVO header = request._objEnteteRALNEVO;
                if (!Store.KnownAgency(header.IdEntIntvnEchg))
                    return new DP.InitierEnvoiResponse(header, Store.Error("2001", "Unknown agency " + header.IdEntIntvnEchg));

                header.NoEchgFich = Store.NewNumber();
                return new DP.InitierEnvoiResponse(header, string.Empty);
            }
        }

        public DP.EnvoyerLotFichierResponse EnvoyerLotFichier(DP.EnvoyerLotFichierRequest request)
        {
            lock (Store.Lock)
            {
                DP.EnteteRALNEVO header = request._objEnteteRALNEVO;
                if (!Store.KnownAgency(header.IdEntIntvnEchg))
                    return new DP.EnvoyerLotFichierResponse(string.Empty, header, Store.Error("2001", "Unknown agency " + header.IdEntIntvnEchg));
                if (request._objFichierAttache == null || request._objFichierAttache.Length == 0)
                    return new DP.EnvoyerLotFichierResponse(string.Empty, header, Store.Error("2002", "No file received in " + request._strNomFich));

                string strAck = Store.NewNumber();
                File.WriteAllBytes(Store.File("batches", header.IdEntIntvnEchg, strAck + ".zip"), request._objFichierAttache);
                return new DP.EnvoyerLotFichierResponse(strAck, header, string.Empty);
            }
        }

        public DP.CorrellerEnvoyerResponse CorrellerEnvoyer(DP.CorrellerEnvoyerRequest request)
        {
            lock (Store.Lock)
            {
                DP.EnteteRALNEVO header = request._objEnteteRALNEVO;
                if (!File.Exists(Store.File("batches", header.IdEntIntvnEchg ?? string.Empty, request._strNoAccRecep + ".zip")))
                    return new DP.CorrellerEnvoyerResponse(header, Store.Error("2003", "Unknown acknowledgement number " + request._strNoAccRecep));
                return new DP.CorrellerEnvoyerResponse(header, string.Empty);
            }
        }
    }

    public class DestiEC : EC.IServDestiEC
    {
        /// <summary>
        /// The statement of accounts: each batch the agency sent, with its files and their line counts.
        /// </summary>
        public EC.DemanderLotResponse DemanderLot(EC.DemanderLotRequest request)
        {
            lock (Store.Lock)
            {
                EC.EnteteRALNEVO header = request._objEnteteRALNEVO;
                string strAgency = header.IdEntIntvnEchg;
                if (!Store.KnownAgency(strAgency))
                    return new EC.DemanderLotResponse(header, null, string.Empty, string.Empty, Store.Error("2001", "Unknown agency " + strAgency));

                StringBuilder text = new StringBuilder("Statement of accounts, agency " + strAgency + "\r\n");
                foreach (string strBatch in Store.Batches(strAgency))
                {
                    text.Append("Batch " + Path.GetFileNameWithoutExtension(strBatch) + "\r\n");
                    Store.Entries(strBatch, (name, data) =>
                    {
                        string strContent = Encoding.UTF8.GetString(data);
                        int iLines = strContent.Split('\n').Length - (strContent.EndsWith("\n") || strContent.Length == 0 ? 1 : 0);
                        text.Append("  " + name + " " + iLines + " lines\r\n");
                    });
                }

                string strFile = "EC" + strAgency + ".txt";
                string strAck;
                byte[] zip = Store.Demand(strAgency, strFile, text.ToString(), new string[0], out strAck);
                return new EC.DemanderLotResponse(header, zip, strFile, strAck, string.Empty);
            }
        }

        public EC.CorrellerDemanderResponse CorrellerDemander(EC.CorrellerDemanderRequest request)
        {
            lock (Store.Lock)
            {
                return new EC.CorrellerDemanderResponse(request._objEntete, Store.Correller(request._objEntete.IdEntIntvnEchg, request._strNoAccRecep));
            }
        }
    }

    public class DestiFichErr : FE.IServDestiFichErr
    {
        /// <summary>
        /// The errors file: each file of each batch not yet reported, empty, not UTF-8 with a
        /// byte-order mark, or accepted. With nothing new, no bytes.
        /// </summary>
        public FE.DemanderLotResponse DemanderLot(FE.DemanderLotRequest request)
        {
            lock (Store.Lock)
            {
                FE.EnteteRALNEVO header = request._objEnteteRALNEVO;
                string strAgency = header.IdEntIntvnEchg;
                if (!Store.KnownAgency(strAgency))
                    return new FE.DemanderLotResponse(header, null, string.Empty, string.Empty, Store.Error("2001", "Unknown agency " + strAgency));

                string[] batches = Store.Batches(strAgency).Where(b => !File.Exists(Path.ChangeExtension(b, ".reported"))).ToArray();
                if (batches.Length == 0)
                    return new FE.DemanderLotResponse(header, null, string.Empty, string.Empty, string.Empty);

                StringBuilder text = new StringBuilder();
                byte[] bom = new UTF8Encoding(true).GetPreamble();
                foreach (string strBatch in batches)
                {
                    Store.Entries(strBatch, (name, data) =>
                    {
                        string strState = "ACCEPTED";
                        if (data.Length == 0)
                            strState = "EMPTY";
                        else if (data.Length < bom.Length || !data.Take(bom.Length).SequenceEqual(bom) || !IsUTF8(data))
                            strState = "NOT UTF-8 WITH BOM";
                        text.Append(Path.GetFileNameWithoutExtension(strBatch) + " " + name + " " + strState + "\r\n");
                    });
                }

                string strFile = "ERR" + strAgency + ".txt";
                string strAck;
                byte[] zip = Store.Demand(strAgency, strFile, text.ToString(), batches, out strAck);
                return new FE.DemanderLotResponse(header, zip, strFile, strAck, string.Empty);
            }
        }

        public FE.CorrellerDemanderResponse CorrellerDemander(FE.CorrellerDemanderRequest request)
        {
            lock (Store.Lock)
            {
                return new FE.CorrellerDemanderResponse(request._objEntete, Store.Correller(request._objEntete.IdEntIntvnEchg, request._strNoAccRecep));
            }
        }

        private static bool IsUTF8(byte[] data)
        {
            try
            {
                new UTF8Encoding(true, true).GetString(data);
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }
    }
}
