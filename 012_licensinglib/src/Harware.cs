/*
 * Builds a hardware fingerprint for a product from the local machine and keeps it, with a GUID id,
 * in two encrypted XML license files: a primary copy and a backup. Licensing reads both files,
 * probes the current hardware through the nested Hardware class and scores the difference with
 * weighted per-type comparisons. A distance below 7 from the backup keeps the stored id. In repair
 * mode, a larger change or an unreadable backup creates a new id and rewrites both files, and a
 * primary that differs from the backup is overwritten from it. Results and diagnostics come back
 * through the error and info fields, which each id lookup resets.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Text;
using System.Management;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace Lannoro.Client {
	/// <summary>
	/// The product name given to the constructor fixes both license file paths and is compared
	/// against the product stored in each file.
	/// </summary>
	public class Licensing
	{
		string product;

		/// <summary>
		/// Failures from the last operation; retriveId clears it, and any non-ok value here makes
		/// the id outputs null.
		/// </summary>
		public Error error = null;
		/// <summary>
		/// Notes such as minor hardware changes, file warnings and repair steps; these are not
		/// treated as failures.
		/// </summary>
		public Error info = null;
		public bool debugBuildsAlwaysRepairs = true;
		
		public Licensing(string product)
		{
			this.product = product;
		}
		
		/// <summary>
		/// Checks without repairing: a read failure, a mismatch between the files or a major
		/// hardware change makes it return null, with the reasons left in error.
		/// </summary>
		public Guid? getHardwareId()
		{
			Guid? id;
			List<string> externalIds;
			retriveId(out id, out externalIds, false);
			return id;
		}

		/// <summary>
		/// Same check as getHardwareId, also handing back the external ids carried over from the
		/// backup file; both outputs are null on failure.
		/// </summary>
		public void getHardwareIds(out Guid? hardwareGuid, out List<string> externalIds)
		{
			retriveId(out hardwareGuid, out externalIds, false);
		}

		public string getLastError()
		{
			return Error.message(error);
		}

		/// <summary>
		/// Converts the 128 bit hardwareId to one 16 bits value (short).
		/// </summary>
		/// <param name="hardwareId">
		/// A <see cref="Guid"/>
		/// </param>
		/// <returns>
		/// A <see cref="System.Int16"/>
		/// </returns>
		public static Int16 convertHardwareId2Short(Guid hardwareId)
		{
			// The 16 GUID bytes are split by even and odd index and each half is folded into one
			// value; the even half becomes the high byte and the odd half the low byte, and the
			// cast keeps the low 16 bits.
			byte[] bytes = hardwareId.ToByteArray();
			// Addition binds tighter than XOR, so bytes[6] + bytes[8] is computed first and can
			// exceed 255 before it is XORed with the rest.
			int ret1 = bytes[0] ^ bytes[2] ^ bytes[4] ^ bytes[6] + bytes[8] ^ bytes[10] ^ bytes[12] ^ bytes[14];
			int ret2 = bytes[1] ^ bytes[3] ^ bytes[5] ^ bytes[7] + bytes[9] ^ bytes[11] ^ bytes[13] ^ bytes[15];
			return (short)((ret1 << 8) | ret2);
		}

		/// <summary>
		/// Runs the same check with repair enabled, so problems move into info and files are
		/// rewritten; it returns true unless probing the hardware or writing a file failed.
		/// </summary>
		public bool repairHardwareId()
		{
			List<string> externalIds;
			Guid ? id;
			
			retriveId(out id, out externalIds, true);
			return id != null;
		}
		
		/// <summary>
		/// Adds external ids only when both files read cleanly and the backup has none yet, and
		/// returns false otherwise. Error and info are not reset here, so new messages append to
		/// earlier ones.
		/// </summary>
		public bool createExternalHardwareId(List<string> legacyHardwareIdsInUse)
		{
			Error[] errors;
			Hardware[] hardwares;
			string[] licenseFileName;
			
			readLicenseFiles(out hardwares, out errors, out licenseFileName);
			if(Error.ok(errors[0])
			&& Error.ok(errors[1]))
			{
				if(hardwares[1].externalHardwareIds == null
				|| hardwares[1].externalHardwareIds.Count == 0)
				{
					Error.append(ref info, "Adding external hardware ids");
					
					// add new externalId with new algo. Take first 2 bytes from md5 hash.
					hardwares[1].externalHardwareIds = new List<string>();
					// The first entry is the hash-based id of the backup's GUID, four upper-case
					// hex digits. Legacy ids follow in the given order, skipping any already in
					// the list.
					hardwares[1].externalHardwareIds.Add(convertHardwareId2ExternalId(hardwares[1].id));
					
					// add external hardware ids with legacy algorithm
					foreach(string id in legacyHardwareIdsInUse)
					{
						if(!hardwares[1].externalHardwareIds.Contains(id)) {
							hardwares[1].externalHardwareIds.Add(id);
						}
					}
					
					// Both Hardware objects share one list instance, so both files get identical
					// external ids while each keeps the profiles and id read from its own file.
					hardwares[0].externalHardwareIds = hardwares[1].externalHardwareIds;
					Error.append(ref error, hardwares[0].writeToXml(licenseFileName[0]));
					Error.append(ref error, hardwares[1].writeToXml(licenseFileName[1]));
					
					// True means the writes were attempted; a failed write only leaves a message
					// in error.
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Reads both files, probes the current hardware and then accepts the stored id, repairs
		/// the primary from the backup, or recreates both files. With repair false, every problem
		/// lands in error; with repair true, problems go to info and only probe or write failures
		/// land in error.
		/// </summary>
		private void retriveId(out Guid? simStoreId, out List<string> externalIds, bool repair)
		{
			error = null;
			info = null;
			
			Hardware hardware = new Hardware();
			Hardware[] hardwares;
			string[] licenseFileName;
			
			Error[] errors;
			readLicenseFiles(out hardwares, out errors, out licenseFileName);
			
			// The probed snapshot borrows the backup's id and external ids so that dist can
			// compare it with the backup. If the backup read failed, these are whatever the
			// partial read left, and that case is handled through errors[1] below.
			Error currentHardwareError = hardware.initFromHardware(product, hardwares[1].id, hardwares[1].externalHardwareIds);
			if (Error.ok(currentHardwareError))
			{
				bool recreateFiles = false;
				bool repairWithBackup = false;
				Error repairError = null;
				
				if(Error.ok(errors[1]))
				{
					Error diff1 = null;
					// Example: fully changed MAC addresses (5) plus a partly changed video card
					// (1) give 6, still minor. A changed system drive alone (7) or UUID (100) is
					// major, unless an old-format file disabled the SystemDrive weight. A product
					// or id mismatch scores 1000.
					int dist1 = hardwares[1].dist(hardware, ref diff1);
					if(dist1 < 7)
					{
						if(dist1 > 0)
						{
							Error.append(ref info, "Minor Hardware change. Hardware distance=" + dist1);
							Error.append(ref info, diff1);
						}
						
						if(Error.ok(errors[0]))
						{
							Error diff0 = null;
							// Only whether diff0 received a message matters, not the distance, so
							// any change in an active type counts as a mismatch, even one whose
							// partial weight is 0, such as IDE.
							hardwares[0].dist(hardwares[1], ref diff0);
							if(diff0 == null)
							{
								// two license files contain same information -> all informations ok
							}
							else
							{
								Error.append(ref repairError, "Files does not contain the same hardware");
								repairWithBackup = true;
							}
						}
						else
						{
							Error.append(ref repairError, "Failed reading " + licenseFileName[0]);
							Error.append(ref repairError, errors[0]);
							repairWithBackup = true;
						}
					}
					else
					{
						Error.append(ref repairError, "Major Hardware change. Hardware distance=" + dist1);
						Error.append(ref repairError, diff1);
						recreateFiles = true;
					}
				}
				else
				{
					Error.append(ref repairError, "Failed reading backup");
					Error.append(ref repairError, errors[1]);
					recreateFiles = true;
				}
				
				
				// In repair mode the reasons are kept as info and the files are rewritten; without
				// repair they become errors, which makes the outputs null below.
				if(repair)
				{
					Error.append(ref info, repairError);
					if(recreateFiles)
					{
						// Recreating discards the stored id and profiles: the new GUID becomes the
						// returned id, and the current profiles, with the external ids carried
						// over from the backup, go into both files.
						hardware.id = Guid.NewGuid();
						Error.append(ref info, "Trying to recreate both files, with new id: " + hardware.id.ToString());
						Error.append(ref error, hardware.writeToXml(licenseFileName[0]));
						Error.append(ref error, hardware.writeToXml(licenseFileName[1]));
					}
					else if(repairWithBackup)
					{
						Error.append(ref info, "Repairing: \"" + licenseFileName[0] + "\" with backup");
						// Only the primary is rewritten, copying the backup, which was read
						// cleanly and is within the minor-change distance of the current hardware.
						Error.append(ref error, hardwares[1].writeToXml(licenseFileName[0]));
					}
				}
				else
				{
					Error.append(ref error, repairError);
				}
			}
			else
			{
				Error.append(ref error, "Failed retriving hardware info");
				Error.append(ref error, currentHardwareError);
			}
			
			// On success the id is the probed snapshot's, which equals the backup's id unless the
			// files were just recreated.
			if (Error.ok(error))
			{
				simStoreId = hardware.id;
				externalIds = hardware.externalHardwareIds;
			}
			else
			{
				simStoreId = null;
				externalIds = null;
			}
			
		}

		/// <summary>
		/// Index 0 is the primary file and index 1 the backup, and all three arrays line up by that
		/// index. Read failures go to errors[i] and warnings into info.
		/// </summary>
		private void readLicenseFiles(out Hardware[] hardwares, out Error[] errors, out string[] licenseFileName)
		{
			var localAppData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
			licenseFileName = new string[2];
			errors = new Error[2];
			hardwares = new Hardware[2];
			
			// do checks on both "Host" and "Disk" license files
			for(int i=0; i<2; i++)
			{
				// The backup uses the reversed product name for its folder and file: product "Abc"
				// gives "cbA" with ".dis", while the primary keeps "Abc" with ".sid".
				string productFolder = i == 0 ? product : reverseString(product);
				// Path shape: common application data folder, vendor folder, product folder, then
				// a file named after the product folder.
				licenseFileName[i] = Path.Combine(localAppData, Path.Combine(Path.Combine(i == 0 ? "Example Vendor" : "Install Tech", productFolder), productFolder)) + (i==0 ? ".sid" : ".dis");
				hardwares[i] = new Hardware();
				errors[i] = hardwares[i].initFromXml(licenseFileName[i], ref info);
			}
		}
		
		/// <summary>
		/// Null or empty input gives an empty string rather than an exception.
		/// </summary>
		static string reverseString(string s)
		{
			if (String.IsNullOrEmpty(s)) { return String.Empty; }
			char[] chars = s.ToCharArray();
			Array.Reverse(chars);
			return new string(chars);
		}

		/// <summary>
		/// Converts input hardware guid to a hex encoded string of the 1st and 2nd byte in the md5 hash of the guid
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/>
		/// </returns>
		private static string convertHardwareId2ExternalId(Guid hardwareId)
		{
			// Guid.ToString() gives the 36-character hyphenated form, whose ASCII bytes are
			// hashed. MD5 yields 16 bytes, and the first two become four hex digits, e.g. 0x1A and
			// 0x05 give "1A05".
			byte[] inArr = Encoding.ASCII.GetBytes(hardwareId.ToString());
			var md5 = MD5.Create();
			var result = md5.ComputeHash(inArr);
			if(result.Length == 0)
			{
				return "0000";
			}
			else if(result.Length == 1)
			{
				return "00" + result[0].ToString("X2");
			}
			else
			{
				return result[0].ToString("X2") + result[1].ToString("X2");
			}
		}

		/// <summary>
		/// Value of a file's protocolVersion attribute; a missing or unknown value counts as
		/// Undefined.
		/// </summary>
		enum ProtocolVersion
		{
			ProtocolVersionUndefined = 0,
			ProtocolVersion1 = 1
		}
		
		/// <summary>
		/// One hardware snapshot: product, id, external ids and one sorted string array per
		/// HardwareType. It is filled either by probing the machine or by decrypting a license
		/// file, and writeToXml stores it in the format initFromXml reads.
		/// </summary>
		sealed class Hardware
		{
			delegate string[] MakeProfileDelegate();

			/// <summary>
			/// Count is not a hardware type but the number of real entries; it sizes profiles and
			/// bounds every loop over them.
			/// </summary>
			enum HardwareType
			{
				Cpu = 0,
				Memory,
				MacAddress,
				SystemDrive,
				CdRom,
				VideoCard,
				Scsi,
				Ide,
				Motherboard,
				Uuid,

				Count
			}
			
			/// <summary>
			/// Penalties added by dist: diff for a fully changed type and partial for a partly
			/// changed one; active false removes the type from scoring.
			/// </summary>
			class Weight
			{
				public int diff;
				public int partial;
				public bool active;
				
				public Weight(int diff, int partial)
				{
					this.diff = diff;
					this.partial = partial;
					active = true;
				}
			}
			
			enum CompareType
			{
				Same,
				Partial,
				Different
			}
			
			const ProtocolVersion protocolVersion = ProtocolVersion.ProtocolVersion1;
			/// <summary>
			/// Set from the file's attribute in initFromXml; it stays Undefined for snapshots built
			/// from hardware.
			/// </summary>
			ProtocolVersion currentProtocolVersion = ProtocolVersion.ProtocolVersionUndefined;
			public Guid id;
			string product;
			public List<string> externalHardwareIds;
			/// <summary>
			/// Indexed by (int)HardwareType. Both init methods replace null entries with empty
			/// arrays, unless reading a file throws before that step.
			/// </summary>
			string[][] profiles = new string[(int)HardwareType.Count][];
			
			/// <summary>
			/// Static and shared by all instances, so disabling a weight through one object affects
			/// every later dist call in the process.
			/// </summary>
			static Dictionary<HardwareType, Weight> weights = new Dictionary<HardwareType, Weight>();
			/// <summary>
			/// This culture-aware, case-insensitive comparer sorts the profiles and drives
			/// compare's merge walk, so both must keep using the same one.
			/// </summary>
			static StringComparer hardwareCompare = StringComparer.CurrentCultureIgnoreCase;

			static Hardware() 
			{
				// Uuid's 100 alone exceeds Licensing's major-change threshold and SystemDrive's 7
				// reaches it exactly; a partial weight of 0 makes a partial change of that type
				// free.
				weights[HardwareType.Cpu] = new Weight(1, 0);
				weights[HardwareType.Memory] = new Weight(1, 0);
				weights[HardwareType.MacAddress] = new Weight(5, 2);
				weights[HardwareType.SystemDrive] = new Weight(7, 1);
				weights[HardwareType.CdRom] = new Weight(1, 0);
				weights[HardwareType.VideoCard] = new Weight(2, 1);
				weights[HardwareType.Scsi] = new Weight(1, 1);
				weights[HardwareType.Ide] = new Weight(1, 0);
				weights[HardwareType.Motherboard] = new Weight(3, 2);
				weights[HardwareType.Uuid] = new Weight(100, 0);
			}

			public Hardware()
			{
			}
			
			/// <summary>
			/// Returns 1000 when the product (ignoring case) or the id differs. Otherwise it sums
			/// partial or diff over the changed types with active weights and appends one line per
			/// change to diff; unchanged types add nothing.
			/// </summary>
			public int dist(Hardware h2, ref Error diff)
			{
				if (hardwareCompare.Compare(product, h2.product) == 0) 
				{
					if (id == h2.id)
					{
						int dist = 0;
						for (int profile = 0; profile < (int)HardwareType.Count; ++profile)
						{
							CompareType comparison = compare ( h2.profiles[profile], profiles[profile] ) ;
							HardwareType type = (HardwareType) profile;
							Weight weight = weights [type] as Weight;
							if ( null == weight )
							{
								continue;
							}
							else if ( weight.active == false )
							{
								continue;
							}
							
							switch (comparison)
							{
								case CompareType.Partial:
								{
									Error.append(ref diff, "The hardware for " + ((HardwareType)profile) + " have changed partialy");
									dist += weight.partial;
									break;
								}
								case CompareType.Different:
								{
									Error.append(ref diff, "The hardware for " + ((HardwareType)profile) + " have changed");
									dist += weight.diff;
									break;
								}
							}
						}
						return dist;
					}
					else
					{
						Error.append(ref diff, "id is different");
						return 1000;
					}
				}
				else
				{
					Error.append(ref diff, "product is different");
					return 1000;
				}
			}

			/// <summary>
			/// Walks two sorted arrays like a merge: equal items advance both and set found,
			/// otherwise the smaller side advances and dif is set, and it stops once both a match
			/// and a mismatch are seen. Example: {"a","b"} vs {"a","c"} is Partial, {"a"} vs {"b"}
			/// is Different, two empty or two null arrays are Same.
			/// </summary>
			static CompareType compare(string[] v1, string[] v2)
			{
				if (v1 == null || v2 == null)
					return v1 == null && v2 == null ? CompareType.Same : CompareType.Different;
				else
				{
					bool dif = v1.Length != v2.Length;
					bool found = false;
					for (int i = 0, j = 0; i != v1.Length && j != v2.Length && (dif == false || found == false); )
					{
						int res = hardwareCompare.Compare(v1[i], v2[j]);
						if (res == 0) 
						{
							++i;
							++j;
							found = true;
							continue;
						}
						dif = true;
						if (res < 0)
							++i;
						else
							++j;
					}
					
					if (dif == false)
						return CompareType.Same;
					else if (found)
						return CompareType.Partial;
					else
						return CompareType.Different;
				}
			}
			
			/// <summary>
			/// Remove all null pointers from an array.
			/// </summary>
			/// <param name="list">This is the passed in array that may contain null pointers.</param>
			/// <returns>Returns a non nulled pointer array.</returns>
			static string[] removeNulls(string[] list)
			{
				// Returns the very array it was given when it holds no nulls, so no copy is made
				// in the common case.
				if (list == null) return new string[0];

				// Calculate how many null pointers there are.
				int nullCount = 0;
				foreach (string s in list)
					if (s == null) nullCount++;
				
				// If there are no null pointers then return original array.
				if (nullCount == 0) return list;
				
				// Otherwise create a new array of the proper size.
				string[] nonNullArray = new string[list.Length - nullCount];
				
				// Copy the contents of the original array to the non null array.
				// Incrementing the  nonNullArray variable each time a non null value is found.
				int index = 0;
				foreach (string s in list)
					if (s != null) nonNullArray[index++] = s;

				return nonNullArray;
			}
			
			/// <summary>
			/// Each probe runs in its own try, so one failing query leaves only that profile null
			/// while the others still fill. All failures accumulate in the same error.
			/// </summary>
			void initProfile(ref Error error, HardwareType type, MakeProfileDelegate makeProfile)
			{
				try
				{
					profiles[(int)type] = removeNulls(makeProfile());
				}
				catch(Exception e)
				{
					Error.append(ref error, "Failed reading default hardware profile for: " + type);
					Error.append(ref error, e);
				}
			}

			/// <summary>
			/// Probes every hardware type on the live machine; the returned error lists the failed
			/// types, and those end with empty profiles.
			/// </summary>
			public Error initFromHardware(string product, Guid id, List<string> externalHardwareIds)
			{
				Error error = null;
				this.product = product;
				this.id = id;
				this.externalHardwareIds = externalHardwareIds;

				initProfile (ref error, HardwareType.Cpu,			() => { return new string[] { HardwareValues.getCpuId() }; } 			);
				initProfile (ref error, HardwareType.Memory,			() => { return new string[] { HardwareValues.getMemory() }; } 			);
				initProfile (ref error, HardwareType.MacAddress,			() => { return HardwareValues.getMacAddress(); } 						);
				initProfile (ref error, HardwareType.SystemDrive,			() => { return new string[] { HardwareValues.getSystemDrive() }; } 		);
				initProfile (ref error, HardwareType.VideoCard,			() => { return HardwareValues.getHardwareId("{4D36E968-E325-11CE-BFC1-08002BE10318}", "03", new string[] { } ); } );
				initProfile (ref error, HardwareType.CdRom,			() => { return HardwareValues.getHardwareId("{4D36E965-E325-11CE-BFC1-08002BE10318}", null, new string[] { } ); } );
				initProfile (ref error, HardwareType.Scsi,			() => { return HardwareValues.getHardwareId("{4D36E97B-E325-11CE-BFC1-08002BE10318}", "01", new string[] { "00", "01", "04" } ); } );
				initProfile (ref error, HardwareType.Ide,			() => { return HardwareValues.getHardwareId("{4D36E96A-E325-11CE-BFC1-08002BE10318}", "01", new string[] { "01" } ); } );
				initProfile (ref error, HardwareType.Motherboard,			() => { return HardwareValues.getMotherboardIds(); } );
				initProfile (ref error, HardwareType.Uuid,	 			() => { return new string[] { HardwareValues.getUuid() }; } );

				// Sorting is required because compare assumes inputs sorted with hardwareCompare;
				// empty arrays replace nulls so dist and writeToXml never see a missing profile.
				for(int i=0; i<(int)HardwareType.Count; ++i)
				{
					if(profiles[i] == null)
					{
						profiles[i] = new string[0];
					}
					else
					{
						Array.Sort(profiles[i], hardwareCompare);
					}
				}
				
				return error;
			}
			
			/// <summary>
			/// Resets product, id and profiles, then reads through the decrypting Crypt stream. An
			/// unreadable file, a bad id, a failed checksum or a missing product goes into the
			/// returned error; unknown types and missing profiles only go into warning.
			/// </summary>
			public Error initFromXml(string fileName, ref Error warning)
			{
				Error error = null;
				product = null;
				id = new Guid();
				profiles = new string[(int)HardwareType.Count][];

				try
				{
					using(var stream = File.OpenRead(fileName))
					using(var cryptStream = new Crypt(stream, Crypt.Direction.Decrypt))
					{
						using(var r = new XmlTextReader(cryptStream))
						{
							// A null resolver keeps the reader from fetching external resources
							// the document refers to.
							r.XmlResolver = null;
							while (r.Read())
							{
								if (r.NodeType == XmlNodeType.Element)
								{
									if (r.Name == "license")
									{
										product = r["product"];
										// A missing or malformed id attribute throws here and is
										// caught by the outer handler, failing the whole file.
										id = new Guid(r["id"]);
										initProtocolVersion(r);
									}
									else if (r.Name == "profile")
									{
										string type = r["type"];
										try
										{
											// A missing or unknown type name throws an
											// ArgumentException, or an ArgumentNullException,
											// which derives from it; either becomes a warning and
											// the profile is skipped.
											HardwareType t = (HardwareType) Enum.Parse(typeof(HardwareType), type);
											List<string> values = new List<string>();
											XmlReader sub = r.ReadSubtree();
											while (sub.Read())
												if (r.NodeType == XmlNodeType.Element && r.Name == "value")
													values.Add(r.ReadElementString());
											profiles[(int)t] = values.ToArray();
											// Sorted so that compare can walk it without relying
											// on the order in the file.
											Array.Sort(profiles[(int)t], hardwareCompare);
										}
										catch(ArgumentException e)
										{
											Error.append(ref warning, "Unknown hardware type: \"" + type + "\"");
											Error.append(ref warning, e);
										}
									}
									else if (r.Name == "externalLicensingHardwareId")
									{
										// Each such element replaces the list, and problems
										// reading its values only produce warnings.
										externalHardwareIds = new List<string>();
										
										try
										{
											XmlReader sub = r.ReadSubtree();
											while (sub.Read())
												if (r.NodeType == XmlNodeType.Element && r.Name == "value")
													externalHardwareIds.Add(r.ReadElementString());
										}
										catch (Exception e)
										{
											Error.append(ref warning, e);
										}
									}
								}
							}
						}
						
						// FlushFinal returning false is reported as a checksum failure for the
						// decrypted content.
						if (!cryptStream.FlushFinal())
							Error.append(ref error, "Checksum failed reading from: \"" + fileName + "\"");
					}

					if (product == null)
						Error.append(ref error, "Can not find product attribute");

					// A type absent from the file gets an empty profile, which compare treats as
					// Different from any non-empty live profile.
					for(int i=0; i<(int)HardwareType.Count; ++i)
					{
						if(profiles[i] == null)
						{
							profiles[i] = new string[0];
							Error.append(ref warning, "Can not read values for Hardware type: \"" + ((HardwareType)i) + "\"");
						}
					}
				}
				catch (Exception e)
				{
					Error.append(ref error, "Failed reading from: \"" + fileName + "\"");
					Error.append(ref error, e);
				}
				return error;
			}
			
			private void initProtocolVersion(XmlReader r)
			{
				// Missing, non-numeric or undefined values all end as Undefined, which disables
				// the SystemDrive weight.
				string attrVal = r["protocolVersion"];
				int protocolInteger = 0;
				var success = ((!String.IsNullOrEmpty(attrVal)) && int.TryParse(attrVal, out protocolInteger));
				currentProtocolVersion = success ? getProtocolVersionEnum(protocolInteger) : ProtocolVersion.ProtocolVersionUndefined;
				configureProtocolVersion();
			}

			private ProtocolVersion getProtocolVersionEnum(int i)
			{
				if(!Enum.IsDefined(typeof(ProtocolVersion), i)) 
				{
					return ProtocolVersion.ProtocolVersionUndefined;					
				}
				return (ProtocolVersion)i;
			}
			
			private void configureProtocolVersion ()
			{
				switch (currentProtocolVersion)
				{
					case ProtocolVersion.ProtocolVersionUndefined:
					{
						// this is the old protocol version, disable SystemDrive as the diff in client id when the client system updates
						configureProtocolVersionDisableSystemDrive();
						break;
					}
					case ProtocolVersion.ProtocolVersion1:
					{
						break;
					}
				}
			}
			
			/// <summary>
			/// Switches SystemDrive off in the shared static table: after any old-format file is
			/// read, system drive changes stop counting in every later comparison in the process.
			/// </summary>
			private void configureProtocolVersionDisableSystemDrive()
			{
				Weight weight = weights[HardwareType.SystemDrive] as Weight;
				if ( null == weight )
				{
					return;
				}
				
				weights[HardwareType.SystemDrive].active = false;
			}

			/// <summary>
			/// Creates the folder if needed and writes through the encrypting Crypt stream: a
			/// license root with protocolVersion, product and id attributes, and a hardware element
			/// holding the optional external ids and one profile per type. Exceptions come back as
			/// an error instead of being thrown.
			/// </summary>
			public Error writeToXml(string fileName)
			{
				Error error = null;
				try
				{
					Directory.CreateDirectory(Path.GetDirectoryName(fileName));
					using (Stream s = File.Create(fileName))
					using (Crypt cryptStream = new Crypt(s, Crypt.Direction.Encrypt))
					{
						using (XmlWriter r = XmlWriter.Create(cryptStream, Util.DefaultXmlWriterSettings))
						{
							r.WriteStartElement("license");
							
							// Always version 1, so a file rewritten from an old-format one is read
							// back with its SystemDrive weight left active.
							int pv = 1;
							r.WriteAttributeString("protocolVersion", pv.ToString());
							
							r.WriteAttributeString("product", product);
							r.WriteAttributeString("id", id.ToString() );
							r.WriteStartElement("hardware");
							
							if(externalHardwareIds != null)
							{
								r.WriteStartElement("externalLicensingHardwareId");
								foreach(string externalId in externalHardwareIds)
								{
									r.WriteStartElement("value");
									r.WriteString(externalId);
									r.WriteEndElement();
								}
								r.WriteEndElement();
							}
							
							for (int profile = 0; profile < (int)HardwareType.Count; ++profile)
							{
								r.WriteStartElement("profile");
								r.WriteAttributeString("type", ((HardwareType)profile).ToString());
								if (profiles[profile] != null)
								{
									foreach (string data in profiles[profile])
									{
										r.WriteStartElement("value");
										// A null entry still produces an empty value element.
										if (data != null)
										{
											r.WriteValue(data);
										}
										r.WriteEndElement();
									}
								}
								r.WriteEndElement();
							}

							r.WriteEndElement();
							r.WriteEndElement();
						}
						// Runs after the writer's using block has ended, so all buffered XML has
						// already reached cryptStream.
						cryptStream.FlushFinal();
					}
				}
				catch (Exception e)
				{
					Error.append(ref error, "createLicenseFile failed:");
					Error.append(ref error, e);
				}
				return error;
			}
		}
	}
}
