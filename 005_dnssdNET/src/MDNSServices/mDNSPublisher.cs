using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Apple.DNSSD;


namespace MDNSServices 
{
    public class mDNSPublisher : IDisposable
    {
        ServiceRef serviceRef;
        
        private static readonly Regex typeRegex = new Regex("^_[a-z]+[0-9a-z-]*._(tcp|udp)$");
        private string name;
        private string type;
        private int port;

        public string Id
        {
        	get { return this.name; }
        	private set { name = value; }
        }
        
        /**
		 * Encode a text record from a dictionary with keys and values. Note that the key should only contain printable US-ASCII
		 * values (hex 0x20-0x7E), excluding the '=' character. No value should be longer than 0xFE bytes. Altogether, a string should not
		 * be longer than 0xFF bytes.
		 * @param dictionary the dictionary of key-values to encode
		 * @return A byte array representing an encoded DNS-SD TXT record, or null if any of the values are too large,
		 * or any of the keys contain invalid characters
		 */
        private byte[] ToTxtRecord(Dictionary<string, string> dictionary)
		{
        	if (dictionary == null || dictionary.Count == 0)
        	{
        		return new byte[1];
        	}
        	
			MemoryStream keyValues = new MemoryStream();
			foreach (KeyValuePair<string, string> keyValue in dictionary)
			{
				if (keyValue.Key.Contains("=")) // invalid 
					return null;
				byte[] key = Encoding.UTF8.GetBytes(keyValue.Key);
				if (key.Length > 0xFD) // invalid
					return null;
				byte[] value = Encoding.UTF8.GetBytes(keyValue.Value);
				int localSize = key.Length + (value == null ? 0 : value.Length) + (value == null ? 0 : 1);
				if (localSize > 0xFE) // invalid
					return null;
				keyValues.WriteByte((byte)localSize);
                
				keyValues.Write(key, 0, key.Length);
				keyValues.WriteByte((byte)'=');
				keyValues.Write(value, 0, value.Length);
                    
                System.Console.WriteLine(keyValue.Key + "=" + keyValue.Value);
   			}
			return keyValues.ToArray();
		}

        /**
		 * Initialize a Publisher
		 * @param name Name of your Service (e.g "printer" or person's name
		 * @param type Type of your service. Must in the form
		 * <p/>
		 * _app-proto._tcp or _app-proto._udp where "app-proto" is your
		 * protocol, e.g. "ctg-server2" or "simlink"
		 * @param port the port on which the service accepts connection (0 may be used)
		 * @param textRecord Key-values which can give additional information on your service, may be null. If null, an empty text
		 * record is registered.
		 */
        public mDNSPublisher()
        {
        	
        }

        public mDNSPublisher(mZalrevelDNSTypes type, Dictionary<string, string> textRecord = null, int port = 80)
        {
        	Init(type, textRecord, port);
        }
        
        public mDNSPublisher(string name , string type, Dictionary<string, string> textRecord = null, int port = 80)
        {
        	Init(name, type, textRecord, port);
        }

        public void Init(mZalrevelDNSTypes type, Dictionary<string, string> textRecord = null, int port = 80)
        {
        	string hostName = Dns.GetHostEntry("localhost").HostName;
        	
           	// Get the current process  
			Process currentProcess = Process.GetCurrentProcess();  
			
			int processId = currentProcess.Id;
            string processName = currentProcess.ProcessName;
            if (processName == "VoiceConferenceApplication")
            {
            	processName = "VC";
            }  
            else if (processName == "ri_app")
            {
            	processName = "SE";
            }
            else if (processName == "CtgServer")
            {
            	processName = "CT";
            }
           	string name = hostName + ";" + processName + ";" + processId;

           	string myType = type.ToString();
           	myType = myType.Replace("_tcp", "._tcp");
			myType = myType.Replace("_udp", "._udp");
			
        	Init(name, myType, textRecord, port);
        	
        }


        private void Init(string name , string type, Dictionary<string, string> textRecord, int port = 80)
        {
            if (name == null)
                throw new System.ArgumentNullException("name");
            if (type == null)
                throw new System.ArgumentNullException("type");
            if (!typeRegex.IsMatch(type))
                throw new System.ArgumentOutOfRangeException("type must be on the form _app-proto._tcp or _app-proto._udp where 'app-proto' is your protocol, e.g. 'ctg-server2' or 'simlink'");
            if (port < 0 || port > 65535)
                throw new System.ArgumentOutOfRangeException("invalid port number");
            if (textRecord != null)
            {
                foreach (KeyValuePair<string, string> kvp in textRecord)
                {
                    SetRecord(kvp.Key, kvp.Value);
                }
            }
            this.name = name;
            this.type = type;
            this.port = port;
        }

        public void Dispose()
        {
            UnPublish();
        }

        /**
		 * Represent a publish request
		 * @param ok true if the Publish was successful, otherwise false
		 */
        public delegate void PublishReplyEvent(bool ok);

        /**
		 * Receives NOTIFY replies from the publication process
		 */
        public event PublishReplyEvent PublishReply;

        private void RegisterReply(ServiceRef sdRef, ServiceFlags flags, ErrorCode errorCode, string name, string regtype, string domain)
        {
            if (PublishReply != null)
            {

                if (errorCode != ErrorCode.NoError)
                    PublishReply(false);
                else
                    PublishReply(true);
            }
        }

        private void UpdateTxtRecord()
        {
            byte[] rec = ToTxtRecord(dataContent);
            lock (lockObj)
                DNSService.UpdateRecord(serviceRef, null, 0, rec, 0);
        }

        /**
		 * Publishes this service
		 */
        public void Publish()
        {
            byte[] rec = ToTxtRecord( dataContent);
            lock (lockObj)
                serviceRef = DNSService.Register(0, 0, name, type, null, null,
                        (ushort)port, rec, RegisterReply);
            
		} //void publish()

        /**
		 * cancel the publishing and close sockets and streams
		 */
        public void UnPublish()
        {
            if (serviceRef != null)
            {
                lock (lockObj)
                {
                    serviceRef.Dispose();
                    serviceRef = null;
                }
            }
        } //void unpublish()

	    /**
		 * @return <code>true</code> if this service is published
		 */
	    public bool IsPublished
 		{
                get { return serviceRef != null; }		    
		}

        /**
		 * update (overwrite) a certain key-value, or add if it is not already there
		 * @param key the key
		 * @param value the value
		 */
        public void SetRecord(string key, string value)
        {
            dataContent[key] = value;
			if (IsPublished)
                UpdateTxtRecord();
        }

        /**
		 * Delete a value
		 * @param key the key to delete
		 */
        public void DeleteRecord(string key)
        {
            dataContent.Remove(key);
            
            if (IsPublished)
                UpdateTxtRecord();
        }

        /**
		 * update (overwrite) a whole range of values
		 * @param records Update another range of values. The records specified in the argument are added/updated/overwritten
		 */
        public void SetRecords(Dictionary<string, string> records)
        {
            foreach (KeyValuePair<string, string> kvp in records)
            {
                dataContent[kvp.Key] = kvp.Value;
            }
            if (IsPublished)
                UpdateTxtRecord();
        }

        /**
		 * Return a value for a certain key
		 * @param key the key
		 * @return the corresponding value, or an empty string if there is no such value
		 */
        public string GetRecord(string key)
        {
        	if(dataContent.ContainsKey(key))
            return dataContent[key];
			
        	return "";
        }
        
        /**
		 * Clear all out data
		 */
        public void ClearRecords()
        {
            dataContent.Clear();
            if (IsPublished)
                UpdateTxtRecord();
        }


        /**
		 * All key-value data
		 */
        private Dictionary<string, string> dataContent = new Dictionary<string, string>();

        private object lockObj = new object();
        
        /**
		 * Ensure that the mDNS Service first available, and if not, starts it 
		 * If the service cannot start for some reason (e.g. non-existent) then return false
		 */
        private static bool mDNSStatus(bool forceUse = true)
        {
			switch (HandleService.getStatus)
			{
				case HandleService.ServiceStatus_t.NotInstalled:
					if (forceUse && HandleService.installService())
					{
                        return true;
					}
					return false;
				
				case HandleService.ServiceStatus_t.Paused:
					return false;
				
				case HandleService.ServiceStatus_t.Stopped:
					if (forceUse && HandleService.startService() == null)
					{
                        return true;
					}
					return false;

                case HandleService.ServiceStatus_t.Running:
                    return true;
                
                default:
					return false;
			} 
			
		}
    }
}
