/*
 * Keeps a key/value table in one machine-wide isolated storage file, wrapped in two layers. Save
 * serializes the whole Hashtable with BinaryFormatter, protects the bytes with DPAPI at machine
 * scope, then encrypts them with TripleDES under a key derived from the entry assembly's GUID. The
 * constructor undoes these steps in reverse order and lets StoredTypesBinder limit which types can
 * be rebuilt. SaveObject writes through Save when AutoSave is set. Passwords are kept as a salt
 * followed by a PBKDF2 hash, and CheckPassword checks them.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Reflection;
using System.Resources;
using System.Collections;
using System.Security.Cryptography;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace SecureStorage
{
	public class Storage
	{
		private const int SaltSize=16;
		private const int HashSize=32;
		private const int Iterations=10000;
		/// <summary>
		/// When true, each SaveObject call rewrites the whole file; when false, the caller must
		/// call Save.
		/// </summary>
		public bool AutoSave = true;
		private String filename;
		IsolatedStorageFile storage;
		/// <summary>
		/// The in-memory table that all lookups read; the file is only read in the constructor and
		/// written in Save.
		/// </summary>
		Hashtable objects=new Hashtable();
		public Storage(bool autoSave, String Filename)
		{
			AutoSave=autoSave;
			filename=Filename;
			storage = IsolatedStorageFile.GetMachineStoreForAssembly();
			// GetFileNames takes the name as a search pattern; with no match, objects stays empty.
			if(storage.GetFileNames(filename).Length>0)
			{
				IsolatedStorageFileStream isfs=new IsolatedStorageFileStream(filename, FileMode.Open, storage);
				// This must give the same pass phrase Save used, so a different entry assembly
				// GUID makes the file unreadable.
				String passPhrase=GetGUID();
				try
				{
					byte[] inBuffer=new byte[isfs.Length];
					isfs.Read(inBuffer, 0, inBuffer.Length);
					isfs.Close();
					TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
					// This must equal the IV in Save, or the decrypted bytes will not match.
					des.IV= new byte[]{0,1, 2, 3, 4, 5, 6, 7}; 
					des.Key = CryptDeriveKey(passPhrase);
					MemoryStream ms_output = new MemoryStream();
					CryptoStream decStream = new CryptoStream(ms_output,
						des.CreateDecryptor(), 
						CryptoStreamMode.Write);
					decStream.Write(inBuffer, 0, inBuffer.Length);
					// Any error from decryption onward, including in this call, goes to the catch
					// below.
					decStream.FlushFinalBlock();
					byte[] output= new byte[ms_output.Length];
					ms_output.Position = 0;
                    ms_output.Read(output, 0, (int) ms_output.Length);	
					decStream.Close();
					ms_output.Close();
					// Removes the inner DPAPI layer; the entropy bytes must equal those passed to
					// Protect in Save.
					output=System.Security.Cryptography.ProtectedData.Unprotect(output,new byte[]{0x00, 0x01}, DataProtectionScope.LocalMachine);
					MemoryStream outs=new MemoryStream();
					outs.Write(output, 0, output.Length);
					outs.Seek(0, SeekOrigin.Begin);
					BinaryFormatter bf=new BinaryFormatter();
					// The binder is set before Deserialize, so a type outside the allowed set
					// throws and ends in the catch.
					bf.Binder=new StoredTypesBinder();
					objects=(Hashtable)bf.Deserialize(outs);
					
				}
				catch
				{
					// A failed read leaves the store with an empty table instead of throwing from
					// the constructor.
					isfs.Close();
					// The unreadable file is kept aside, so the next save does not write over it.
					DeleteFile(filename+".unreadable");
					storage.MoveFile(filename, filename+".unreadable");
					objects=new Hashtable();
				}
			}
		}
		public void SaveObject(object key, object value)
		{
			// Removing first makes an existing key get replaced, where Hashtable.Add alone would
			// throw on a duplicate.
			if(objects.ContainsKey(key))
			{
				objects.Remove(key);
			}
			objects.Add(key, value);
			if(AutoSave)
			{
				Save();
			}
		}
		public void Save()
		{
			String passPhrase=GetGUID();
			MemoryStream ms=new MemoryStream();
			BinaryFormatter b=new BinaryFormatter();
			// The full table is serialized on every save, so the cost grows with the table's size.
			b.Serialize(ms, objects);
			byte[] inp=ms.ToArray();
			byte[] ret;
			// The inner layer ties the bytes to this machine; TripleDES is applied over it.
			ret=System.Security.Cryptography.ProtectedData.Protect(inp, new byte[]{0x00, 0x01}, DataProtectionScope.LocalMachine);
			TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider();
			des.IV= new byte[]{0,1, 2, 3, 4, 5, 6, 7}; 
			des.Key = CryptDeriveKey(passPhrase);
			MemoryStream ms_output = new MemoryStream();
			CryptoStream encStream = new CryptoStream(ms_output,
				des.CreateEncryptor(), 
				CryptoStreamMode.Write);
			encStream.Write(ret, 0, ret.Length);
			encStream.FlushFinalBlock();
			byte[] output= new byte[ms_output.Length];
			ms_output.Position = 0;
			ms_output.Read(output, 0, (int) ms_output.Length);	
			encStream.Close();
			ms_output.Close();
			
			// FileMode.Create truncates any existing file before the new bytes are written.
			IsolatedStorageFileStream isfs=new IsolatedStorageFileStream(filename, FileMode.Create, storage);
			isfs.Write(output, 0, output.Length);
			isfs.Close();
		}
		/// <summary>
		/// The 192-bit TripleDES key that CryptDeriveKey makes from a SHA1 hash of the pass phrase,
		/// derived here because Mono does not support PasswordDeriveBytes.CryptDeriveKey.
		/// </summary>
		private static byte[] CryptDeriveKey(String passPhrase)
		{
			SHA1 sha=SHA1.Create();
			byte[] hash=sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(passPhrase));
			// The 20-byte SHA1 hash is XORed into two 64-byte buffers, and bytes 20 to 63 use zero
			// in place of a hash byte.
			byte[] inner=new byte[64];
			byte[] outer=new byte[64];
			for(int i=0;i<64;i++)
			{
				inner[i]=(byte)(0x36^(i<hash.Length?hash[i]:0));
				outer[i]=(byte)(0x5C^(i<hash.Length?hash[i]:0));
			}
			// 20 bytes from the inner hash plus the first 4 of the outer hash give 24 bytes, 192
			// bits.
			byte[] key=new byte[24];
			Buffer.BlockCopy(sha.ComputeHash(inner), 0, key, 0, 20);
			Buffer.BlockCopy(sha.ComputeHash(outer), 0, key, 20, 4);
			return key;
		}
		private static String GetGUID()
		{
			Assembly entryAssembly = Assembly.GetEntryAssembly();
			// With no entry assembly or no Guid attribute, the fixed phrase is used.
			if(entryAssembly!=null)
			{
				object[] attributes = entryAssembly.GetCustomAttributes(typeof(System.Runtime.InteropServices.GuidAttribute), false); 
				if(attributes.Length==0)
				{
					return "secureStorage";
				}
				return ((System.Runtime.InteropServices.GuidAttribute)attributes[0]).Value;
			}
			return "secureStorage";
		}
		/// <summary>
		/// Lets the formatter make only the types that the stores hold: the table with its strings,
		/// numbers, flags and byte arrays, and the playlist with its sorted list of files and that list's
		/// views of its keys and values.
		/// </summary>
		private class StoredTypesBinder : SerializationBinder
		{
			private static readonly String[] StoredTypes={"System.Collections.Hashtable",
				"System.Collections.Generic.SortedList`2", "System.Collections.Generic.SortedList`2+KeyList",
				"System.Collections.Generic.SortedList`2+ValueList", "System.Collections.Generic.GenericComparer`1",
				"iPod_Manager.MusicLibrary", "iPod_Manager.MusicLibrary+SortingMode", "iPod_Manager.MusicFile"};
			public override Type BindToType(String assemblyName, String typeName)
			{
				// throwOnError is true, so an unknown type name throws before the allowed-type
				// check.
				Type type=Type.GetType(typeName+", "+assemblyName, true);
				if(!IsStored(type))
					throw new SerializationException(typeName+" is no type that the storage holds.");
				return type;
			}
			private static bool IsStored(Type type)
			{
				// Arrays are judged by their element type, so byte[] passes as an array of a
				// primitive.
				if(type.IsArray)
					return IsStored(type.GetElementType());
				if(type.IsPrimitive || type==typeof(String))
					return true;
				// Each type argument must pass too, and then the open definition is matched. For
				// example, GenericComparer`1 of String passes because String is allowed and the
				// definition's FullName is in the list.
				if(type.IsGenericType)
				{
					foreach(Type argument in type.GetGenericArguments())
					{
						if(!IsStored(argument))
							return false;
					}
					type=type.GetGenericTypeDefinition();
				}
				return Array.IndexOf(StoredTypes, type.FullName)>=0;
			}
		}
		/// <summary>
		/// Returns null both for a missing key and for a key that holds null.
		/// </summary>
		public object LoadObject(object key)
		{
			if(objects.Contains(key))
			{
				return objects[key];
			}
			else
			{
				return null;
			}
		}
		public void SavePassword(string name, String password)
		{
			// Layout is 16 salt bytes followed by 32 hash bytes, 48 in all.
			byte[] saltAndHash=new byte[SaltSize+HashSize];
			// This constructor makes a random 16-byte salt itself; it runs 10000 iterations.
			Rfc2898DeriveBytes kdf=new Rfc2898DeriveBytes(password, SaltSize, Iterations);
			Buffer.BlockCopy(kdf.Salt, 0, saltAndHash, 0, SaltSize);
			Buffer.BlockCopy(kdf.GetBytes(HashSize), 0, saltAndHash, SaltSize, HashSize);
			SaveObject(name, saltAndHash);
		}
		public bool CheckPassword(string name, String password)
		{
			if(!objects.Contains(name))
			{
				return false;
			}
			// A value under this name that is not a byte array makes this cast throw.
			byte[] stored=(byte[])objects[name];
			byte[] cmpBy;
			// Only 48-byte entries take the salted path; any other length is compared with SHA-512
			// of the password's MD5 hash.
			if(stored.Length==SaltSize+HashSize)
			{
				byte[] salt=new byte[SaltSize];
				Buffer.BlockCopy(stored, 0, salt, 0, SaltSize);
				// Same salt and iteration count rebuild the same 48 bytes when the password
				// matches.
				Rfc2898DeriveBytes kdf=new Rfc2898DeriveBytes(password, salt, Iterations);
				byte[] hash=kdf.GetBytes(HashSize);
				cmpBy=new byte[SaltSize+HashSize];
				Buffer.BlockCopy(salt, 0, cmpBy, 0, SaltSize);
				Buffer.BlockCopy(hash, 0, cmpBy, SaltSize, HashSize);
				return Compare(stored, cmpBy);
			}
			MD5 md5=new MD5CryptoServiceProvider();
			cmpBy=md5.ComputeHash(System.Text.Encoding.ASCII.GetBytes(password));
			SHA512 sha=new SHA512Managed();
			cmpBy=sha.ComputeHash(cmpBy);
			if(Compare(stored, cmpBy))
				return true;
			return false;
		}
		private bool Compare(byte[] cmp1, byte[] cmp2)
		{
			// Arrays of different lengths are unequal; otherwise the loop stops at the first
			// differing byte.
			if(cmp1.Length==cmp2.Length)
			{
				for(int i=0;i<cmp1.Length;i++)
				{
					if(cmp1[i]!=cmp2[i])
						return false;
				}
				return true;
			}
			return false;
		}
		public bool Contains(object key)
		{
			return objects.ContainsKey(key);
		}
		public static void DeleteFile(string FileName)
		{
			// Opens its own handle on the same machine store, so it works without an instance.
			IsolatedStorageFile storage = IsolatedStorageFile.GetMachineStoreForAssembly();
			if(storage.GetFileNames(FileName).Length>0)
			{
				storage.DeleteFile(FileName);
			}
		}
	}
}
