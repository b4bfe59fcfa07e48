/*
 * Checks that the file behind the containing assembly still matches its embedded signature, and
 * throws if it does not. It first creates an RSA provider and loads its key from an embedded
 * resource, decrypted with a fixed CBC key and IV. It then hashes the PE image header by header
 * and section by section. The checksum and one data-directory entry are blanked, and the signature
 * bytes are skipped. The hash is verified against the signature located through the CLI header. A
 * missing or empty location, or a failed hash setup, returns silently; later failures count as
 * tampering.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;

namespace zUWD3aIGELoHcXCnJWZ
{
	internal partial class OmevFyIR0NAECYSt8Rs
	{
		/// <summary>
		/// The static RSA field is assigned before any early exit, so once it is set, later calls
		/// return at once even if the first call skipped verification.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void UMTINkbCMq()
		{
			if (D5Zkadag9S != null)
			{
				return;
			}
			dxcMXAi1Jp587uw2tt1();
			u8STLSivkRxkIYLQQ4N(true);
			D5Zkadag9S = new RSACryptoServiceProvider();

			string location = (string)W7nEaBi4hvmX9djfSnG(O7RWoeieDSBnlhSUVGe(typeof(OmevFyIR0NAECYSt8Rs).TypeHandle).Assembly);
			if ((object)location == null)
			{
				return;
			}
			if (JFIWXhiEIAVbTXWmRkE(location) == 0)
			{
				return;
			}

			HashAlgorithm hash = null;
			string hashOid = null;
			try
			{
				hash = (HashAlgorithm)zd2natiW3bcV2i0vu3a();
				hashOid = (string)DBVYPjid2FaduW5bSw4("SHA1");
				// A false result here, or any exception while creating the hash, skips
				// verification instead of reporting tampering.
				if (!My57SuiFgfeGOvTPcdi(location))
				{
					return;
				}
			}
			catch
			{
				return;
			}

			bool tampered = false;

			// Load the verification key from the embedded, encrypted resource.
			try
			{
				OmevFyIR0NAECYSt8Rs.sm3dsEkjW3nS9ScCOjP resourceReader = new OmevFyIR0NAECYSt8Rs.sm3dsEkjW3nS9ScCOjP((Stream)IbuL7aiMo5Gfj9X0SMB(BTbkSrXUsL, "xPci9thsgtqAGyPcYli.Cts1dUhrsCqntiQCauW"));
				// The resource is read from position 0, and its full length decides how many
				// ciphertext bytes are taken.
				T920xoiTGJJdml9hrp5(PwoVfFi0RdjRCV5tCxY(resourceReader), 0L);
				byte[] encryptedKey = (byte[])xeY2NqiY5lPYUTFexy3(resourceReader, (int)pgILgWioeAuZG2sdUyH(PwoVfFi0RdjRCV5tCxY(resourceReader)));

				byte[] key = Encoding.ASCII.GetBytes("KEY_PLACEHOLDER_0123456789ABCDEF");
				byte[] iv = Encoding.ASCII.GetBytes("IV_PLACEHOLDER__");

				SymmetricAlgorithm cipher = (SymmetricAlgorithm)QiGbdoiHgotlQvmVEb9();
				tASmIliNS1Jp7YCGFMn(cipher, CipherMode.CBC);
				ICryptoTransform decryptor = (ICryptoTransform)G4tAqpihHEwSRG4DgKC(cipher, key, iv);
				Stream output = (Stream)jKnWvTiU1mLkfm8X5cf();
				CryptoStream cryptoStream = new CryptoStream(output, decryptor, CryptoStreamMode.Write);
				SU78mIipcm41ETo6MvT(cryptoStream, encryptedKey, 0, encryptedKey.Length);
				fvYvvNinnB3r3aLO4Hv(cryptoStream);
				// The bytes gathered in the output stream after decryption become the key imported
				// into the RSA provider.
				vffNjbiiCLJT7AXLZw0(D5Zkadag9S, eGvVEwi7v6S6ZlgYTiY(Dw8EWqiIb44Yu4Qul0Z(), Jc7pO7ikRSrCoHGTAf7(output)));
				Kn9IN2iCiO3bRjvo4F4(output);
				Kn9IN2iCiO3bRjvo4F4(cryptoStream);
				XLGjlCiP7g07Dk9ikC1(resourceReader);
			}
			catch
			{
				// A failure anywhere in key loading skips the hashing below and leads straight to
				// the exception.
				tampered = true;
			}

			if (!tampered)
			{
				BinaryReader reader = null;
				try
				{
					FileStream file = new FileStream(location, FileMode.Open, FileAccess.Read, FileShare.Read);
					reader = new BinaryReader((Stream)file);
					byte[] buffer = new byte[65536];

					// DOS header, PE signature and file header.
					YiExfNibicft9jvye0M(hash, file, 152u, buffer);
					// The value read right after the first 152 hashed bytes picks the layout: 523
					// gives a 112-byte optional-header part, and anything else gives 96.
					bool isPe32 = !(R6Js7di2cgiY3DqU8cF(reader) == 523);
					int optionalHeaderSize = isPe32 ? 96 : 112;

					// Optional header without the checksum.
					T920xoiTGJJdml9hrp5(file, 152L);
					Elt0P7it3642y9fiIMl(file, buffer, 0, optionalHeaderSize);
					// Zeroing these four bytes keeps the stored checksum from affecting the hash.
					buffer[64] = 0;
					buffer[65] = 0;
					buffer[66] = 0;
					buffer[67] = 0;
					tJTHreiVV8QWYVcKxE7(hash, buffer, 0, optionalHeaderSize);

					// Data directories without the certificate table entry.
					Elt0P7it3642y9fiIMl(file, buffer, 0, 128);
					// Directory entries are 8 bytes each, so bytes 32 to 39 are entry 4 (4 × 8 =
					// 32).
					for (int index = 32; index < 40; index++)
					{
						buffer[index] = 0;
					}
					tJTHreiVV8QWYVcKxE7(hash, buffer, 0, 128);

					// Section headers.
					long sectionTable = lgwZGLigphmg6VbWlSq(file);
					// The section count is read at offset 134, then the section table is hashed at
					// 40 bytes per section, so 3 sections give 120 bytes.
					T920xoiTGJJdml9hrp5(file, 134L);
					int sectionCount = R6Js7di2cgiY3DqU8cF(reader);
					T920xoiTGJJdml9hrp5(file, sectionTable);
					YiExfNibicft9jvye0M(hash, file, (uint)(sectionCount * 40), buffer);
					long afterSectionTable = lgwZGLigphmg6VbWlSq(file);

					// Locate the strong name signature through the CLI header.
					T920xoiTGJJdml9hrp5(file, isPe32 ? 360L : 376L);
					uint cliHeaderRva = jHTMnriKQLHSHaGcHfM(reader);
					uint cliHeaderOffset = SM0o00ilgd99HbESMgr(cliHeaderRva, sectionCount, sectionTable, reader);
					T920xoiTGJJdml9hrp5(file, cliHeaderOffset + 32u);
					uint signatureRva = jHTMnriKQLHSHaGcHfM(reader);
					uint signatureSize = jHTMnriKQLHSHaGcHfM(reader);
					long signatureStart = SM0o00ilgd99HbESMgr(signatureRva, sectionCount, sectionTable, reader);
					long signatureEnd = signatureStart + signatureSize;
					T920xoiTGJJdml9hrp5(file, afterSectionTable);

					// Section data, leaving out the signature itself.
					for (int section = 0; section < sectionCount; section++)
					{
						// Bytes before the signature are hashed, bytes inside it are skipped, and
						// the rest is hashed. For example, a section at 0x400 of size 0x1000 with
						// a 0x80-byte signature at 0x600 hashes 0x200 bytes, skips 0x80, then
						// hashes 0xD80.
						T920xoiTGJJdml9hrp5(file, sectionTable + section * 40 + 16L);
						uint remaining = jHTMnriKQLHSHaGcHfM(reader);
						uint rawDataPointer = jHTMnriKQLHSHaGcHfM(reader);
						T920xoiTGJJdml9hrp5(file, rawDataPointer);
						while (remaining > 0u)
						{
							long position = lgwZGLigphmg6VbWlSq(file);
							if (signatureStart > position)
							{
								uint chunk = (uint)wFUiS6ifmcKP2c2Jkks(signatureStart - position, remaining);
								YiExfNibicft9jvye0M(hash, file, chunk, buffer);
								remaining -= chunk;
							}
							else if (position < signatureEnd)
							{
								uint skip = (uint)(signatureEnd - position);
								if (skip >= remaining)
								{
									// If the signature runs to or past this section's end, nothing
									// more of the section is hashed.
									break;
								}
								remaining -= skip;
								T920xoiTGJJdml9hrp5(file, lgwZGLigphmg6VbWlSq(file) + skip);
							}
							else
							{
								YiExfNibicft9jvye0M(hash, file, remaining, buffer);
								break;
							}
						}
					}

					// The empty final block completes the hash so that its value can be read.
					KhuepMiuMNWq1V2hQdw(hash, new byte[0], 0, 0);
					T920xoiTGJJdml9hrp5(file, signatureStart);
					byte[] signature = (byte[])BSwLKgiyk4McOG7UVPx(reader, (int)signatureSize);
					InefrkiA4SV5PxqXb1g(signature);
					// A false verification result under the SHA1 identifier marks the file as
					// tampered.
					tampered = !KgdNHGiwhPeuVsdS9kw(D5Zkadag9S, pQPFU1iXCHpB3HYbfkl(hash), hashOid, signature);
				}
				catch
				{
					tampered = true;
				}

				// Closing the reader in its own try means a failure while closing cannot change
				// the outcome.
				try
				{
					if (reader != null)
					{
						F09avWimuPksAYfX4fl(reader);
					}
				}
				catch
				{
				}
			}

			if (tampered)
			{
				// The exception is reached for key-loading failures, hashing failures and
				// signature mismatches alike.
				throw new Exception((string)y2hplui5OpuRsTIJw7C(gjQTBIiZV2LqrKFG6Ph(thnspniBouTSEQckRum(O7RWoeieDSBnlhSUVGe(typeof(OmevFyIR0NAECYSt8Rs).TypeHandle).Assembly)), " is tampered."));
			}
		}
	}
}
