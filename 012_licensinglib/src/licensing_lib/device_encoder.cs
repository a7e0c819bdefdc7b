/*
 * Packs a device's version, type code and hardware GUID into a short text code and back. asString
 * writes 26 bytes (an 8-byte double, a 2-byte short and a 16-byte GUID) through an encrypting
 * Crypt with a 2-byte checksum, then Base32-encodes the result. fromString reverses each step, and
 * asXml embeds the code as an id attribute.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Xml;

namespace Lannoro {
	public class Device {
		public short deviceType;
		public Guid hardwareId;
		public Double version;

		public Device() {
		}

		/// <summary>
		/// Returns null on success, otherwise an Error collecting every problem found, including a
		/// failed checksum, instead of throwing.
		/// </summary>
		public Error fromString(String encoding) {
			// check for null
			Error error = null;
			if (String.IsNullOrEmpty(encoding)) {
				Error.append(ref error, "empty string");
				return error;
			}
			// convert from string
			using (var mem = new MemoryStream(Crypt.fromBase32(encoding))) {
			// decrypt stream
				try {
					// The hash length of 2 must match the one used by asString, or the payload and
					// trailer are split at the wrong place.
					using(var sec = new Crypt(mem, Crypt.Direction.Decrypt, 2, null)) {
						// read information about device type and ID
						using (var reader = new BinaryReader(sec)) {
							try {
								version = reader.ReadDouble();
								// Reading continues after this so that later failures are still
								// reported.
								if(version == -1) {
									Error.append(ref error, "Unknown encoding");
								}
								deviceType = reader.ReadInt16();
								hardwareId = new Guid(reader.ReadBytes(16));
							} catch (IOException ex) {
								Error.append(ref error, ex);
							} catch (InvalidOperationException ex) {
								Error.append(ref error, ex);
							}
						}
						// check hash
						if(!sec.FlushFinal()) {
							Error.append(ref error, "Checksum failed");
						}
					}
					// return error message
				} catch( CryptographicException ex) {
					Error.append(ref error, ex);
				}
			}
			return error;
		}

		public String asString() {
			// convert to base 32
			using (var mem = new MemoryStream()) {
				byte[] ba;
				using(var sec = new Crypt(mem, Crypt.Direction.Encrypt, 2, null)) {
					// write information about device type and ID
					using (var writer = new BinaryWriter(sec)) {
						writer.Write(version);
						writer.Write(deviceType);
						writer.Write(hardwareId.ToByteArray());
					}
					// Runs before mem.ToArray so the padded final block and checksum are in mem:
					// 26 bytes pad to 32, plus 2 checksum bytes gives 34 bytes and 55 characters.
					sec.FlushFinal();
				}
				ba = mem.ToArray();
				return Crypt.toBase32(ba);
			}
		}

public void asXml(XmlWriter w) {
			w.WriteStartElement("device");
			w.WriteAttributeString("id", asString());
			w.WriteEndElement();
		}


		/// <summary>
		/// Exact, case-sensitive match; any other name yields 0.
		/// </summary>
		public static short deviceTypeFromString(String typeStr) {
			switch (typeStr) {
				case "SimMan" :
					return 10;
				case "SimMan3G" :
					return 20;
				case "SimBaby" :
					return 30;
				case "SimNewB" :
					return 40;
				case "AlsIa":
					return 50;
				case "SimMom":
					return 60;
				case "SimJunior":
					return 70;
				case "SimSW":
					return 100;
				case "SimPad":
					return 110;
				case "SimView Server":
					return 130;
				default :
					return 0; 
			}
		}
	}

}
