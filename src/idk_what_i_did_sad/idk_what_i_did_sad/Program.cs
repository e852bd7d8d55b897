/*
 * Runs a console cipher that turns each supported character into a fixed two-character code and
 * back again. Main builds a character-to-code table, inverts it for decoding, asks for an option,
 * then passes one input line to EncodeText or DecodeText along with the matching table and prints
 * the result. Encoding joins codes with no separator, so decoding relies on every code being
 * exactly two characters long.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace idk_what_i_did_sad
{
    class Program
    {
        static void Main(string[] args)
        {
            // Character to cipher mapping
            Dictionary<char, string> cipherMap = new Dictionary<char, string>
            {
                { 'a', "10" }, { 'A', "10" },
                { 'b', "12" }, { 'B', "12" },
                { 'c', "14" }, { 'C', "14" },
                { 'd', "16" }, { 'D', "16" },
                { 'e', "18" }, { 'E', "18" },
                { 'f', "30" }, { 'F', "30" },
                { 'g', "32" }, { 'G', "32" },
                { 'h', "34" }, { 'H', "34" },
                { 'i', "36" }, { 'I', "36" },
                { 'j', "36" }, { 'J', "36" },
                { 'k', "38" }, { 'K', "38" },
                { 'l', "50" }, { 'L', "50" },
                { 'm', "52" }, { 'M', "52" },
                { 'n', "54" }, { 'N', "54" },
                { 'o', "56" }, { 'O', "56" },
                { 'p', "58" }, { 'P', "58" },
                { 'q', "70" }, { 'Q', "70" },
                { 'r', "72" }, { 'R', "72" },
                { 's', "74" }, { 'S', "74" },
                { 't', "76" }, { 'T', "76" },
                { 'u', "78" }, { 'U', "78" },
                { 'v', "90" }, { 'V', "90" },
                { 'w', "92" }, { 'W', "92" },
                { 'x', "94" }, { 'X', "94" },
                { 'y', "96" }, { 'Y', "96" },
                { 'z', "98" }, { 'Z', "98" },
                { '1', "a0" }, { '2', "a2" }, 
                { '3', "a4" }, { '4', "a6" }, 
                { '5', "a8" }, { '6', "b0" }, 
                { '7', "b2" }, { '8', "b4" }, 
                { '9', "b6" }, { '0', "b8" }, 
                { '.', "c0" }, { '!', "c2" }, 
                { '?', "c4" }, { '@', "c6" }, 
                { '#', "c8" }, { '(', "d0" }, 
                { ')', "d2" }, { ';', "d4" }, 
                { ':', "d6" }, { '\"', "d8" },
                { ' ', "" }
            };

            // Reverse mapping for decoding
            Dictionary<string, char> reverseCipherMap = new Dictionary<string, char>();
            // Inverting a many-to-one table keeps only the key assigned last for each code, so
            // upper and lower case letters come back as one character each, as do i and j, which
            // share 36. The space entry adds an empty-string key that DecodeText never looks up,
            // because it only reads two-character pairs.
            foreach (var pair in cipherMap)
            {
                reverseCipherMap[pair.Value] = pair.Key;
            }

            // Get user input
            Console.WriteLine("Select an option:");
            Console.WriteLine("1. Encode text");
            Console.WriteLine("2. Decode text");
            string option = Console.ReadLine();

            // Option matching is exact, so input with surrounding spaces falls through to the
            // invalid branch.
            if (option == "1")
            {
                Console.WriteLine("Enter the text to encode:");
                string inputText = Console.ReadLine();
                string encodedText = EncodeText(inputText, cipherMap);
                Console.WriteLine("Encoded text:");
                Console.WriteLine(encodedText);
            }
            else if (option == "2")
            {
                Console.WriteLine("Enter the encoded text to decode (no spaces):");
                string inputEncodedText = Console.ReadLine();
                string decodedText = DecodeText(inputEncodedText, reverseCipherMap);
                Console.WriteLine("Decoded text:");
                Console.WriteLine(decodedText);
            }
            else
            {
                Console.WriteLine("Invalid option. Exiting.");
            }

            Console.WriteLine("\nPress any key to continue...");
            // Waits for a key so the output stays visible before Main returns.
            Console.ReadKey();
        }

        // Method to encode text
        static string EncodeText(string input, Dictionary<char, string> cipherMap)
        {
            StringBuilder encodedText = new StringBuilder();
            // Lookups are case-sensitive, but both cases share a code; for example "Hi 5" gives
            // 34, 36, nothing for the space, and a8, producing "3436a8".
            foreach (char c in input)
            {
                if (cipherMap.ContainsKey(c))
                {
                    encodedText.Append(cipherMap[c]);
                }
                else
                {
                    // Characters without an entry are dropped from the output, leaving only a
                    // blank console line.
                    Console.WriteLine("");
                }
            }
            return encodedText.ToString();
        }

        // Method to decode text
        static string DecodeText(string input, Dictionary<string, char> reverseCipherMap)
        {
            StringBuilder decodedText = new StringBuilder();

            // Every code is two characters, so an odd length cannot split into whole pairs; the
            // method reports this and returns an empty string rather than partial text.
            if (input.Length % 2 != 0)
            {
                Console.WriteLine("Invalid encoded text. The length should be even.");
                return string.Empty;
            }

            for (int i = 0; i < input.Length; i += 2)
            {
                // Reads fixed pairs starting at i, so "3436a8" splits into 34, 36 and a8; spaces
                // removed during encoding are not restored.
                string cipherPair = input.Substring(i, 2);
                if (reverseCipherMap.ContainsKey(cipherPair))
                {
                    decodedText.Append(reverseCipherMap[cipherPair]);
                }
                else
                {
                    // One unknown pair discards all text decoded so far.
                    Console.WriteLine($"Unknown cipher pair: {cipherPair}. Aborting.");
                    return string.Empty;
                }
            }
            return decodedText.ToString();
        }
    }
}
