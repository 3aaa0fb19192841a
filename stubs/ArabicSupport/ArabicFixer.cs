// Stands in for the ArabicSupport plugin (ArabicFixer), which no package registry serves; written here
// from its callers. It joins Arabic letters into their presentation forms (isolated, final, initial,
// medial, and the lam-alef ligatures), drops the harakat unless tashkeel is on, writes digits as
// Arabic-Indic digits when hinduNumbers is on, and reverses each line (numbers and Latin words keep
// their order), so that a left-to-right text component shows it right to left.
using System.Collections.Generic;
using System.Text;

namespace ArabicSupport
{
	public static class ArabicFixer
	{
		// For each letter from U+0621 to U+064A, how many forms it has in Arabic Presentation Forms-B, which
		// lists them in this order from U+FE80: 1 joins on no side, 2 joins only to the letter before it,
		// 4 joins on both sides, 0 has no forms.
		const string BrojOblika = "122224242444442222444444440000004444444224";
		const char Tatvil = '\u0640', Lam = '\u0644';

		public static string Fix(string str)
		{
			return Fix(str, true, false);
		}

		public static string Fix(string str, bool showTashkeel, bool useHinduNumbers)
		{
			string[] redovi = str.Split('\n');
			for (int i = 0; i < redovi.Length; i++)
				redovi[i] = PopraviRed(redovi[i], showTashkeel, useHinduNumbers);
			return string.Join("\n", redovi);
		}

		static string PopraviRed(string red, bool showTashkeel, bool useHinduNumbers)
		{
			List<char> slova = new List<char>();
			foreach (char c in red)
			{
				if (JeHaraka(c) && !showTashkeel) continue;
				slova.Add(useHinduNumbers && c >= '0' && c <= '9' ? (char)('\u0660' + (c - '0')) : c);
			}
			// Each letter with the harakat after it, so that they stay after it once the line is reversed.
			List<StringBuilder> grupe = new List<StringBuilder>();
			int progutan = -1;
			for (int i = 0; i < slova.Count; i++)
			{
				char c = slova[i];
				if (JeHaraka(c) && grupe.Count > 0) { grupe[grupe.Count - 1].Append(c); continue; }
				if (i == progutan) continue;
				int pre = Susedno(slova, i, -1), posle = Susedno(slova, i, 1);
				bool spojenPre = pre >= 0 && Oblika(c) >= 2 && SpajaSledece(slova[pre]);
				int ligatura = c == Lam && posle >= 0 ? "\u0622\u0623\u0625\u0627".IndexOf(slova[posle]) : -1;
				if (ligatura >= 0)
				{
					progutan = posle;
					grupe.Add(new StringBuilder().Append((char)(0xFEF5 + 2 * ligatura + (spojenPre ? 1 : 0))));
					continue;
				}
				bool spojenPosle = posle >= 0 && SpajaSledece(c) && Oblika(slova[posle]) >= 2;
				int pomak = spojenPre && spojenPosle ? 3 : spojenPosle ? 2 : spojenPre ? 1 : 0;
				grupe.Add(new StringBuilder().Append(Oblika(c) == 0 || c == Tatvil ? c : (char)(Osnova(c) + pomak)));
			}
			grupe.Reverse();
			// Numbers and Latin words read left to right inside a right-to-left line: put them back in order.
			for (int i = 0; i < grupe.Count; i++)
			{
				int kraj = i;
				while (kraj < grupe.Count && (char.IsDigit(grupe[kraj][0]) || (grupe[kraj][0] < '\u0590' && char.IsLetter(grupe[kraj][0])))) kraj++;
				grupe.Reverse(i, kraj - i);
				i = kraj;
			}
			return string.Concat(grupe);
		}

		static bool JeHaraka(char c)
		{
			return (c >= '\u064B' && c <= '\u065F') || c == '\u0670';
		}

		// The nearest character before (smer -1) or after (smer 1) that is not a haraka, or -1.
		static int Susedno(List<char> slova, int i, int smer)
		{
			for (i += smer; i >= 0 && i < slova.Count; i += smer)
				if (!JeHaraka(slova[i])) return i;
			return -1;
		}

		static int Oblika(char c)
		{
			if (c == Tatvil) return 4;
			return c >= '\u0621' && c <= '\u064A' ? BrojOblika[c - '\u0621'] - '0' : 0;
		}

		static bool SpajaSledece(char c)
		{
			return Oblika(c) == 4;
		}

		// The isolated form; the final, initial and medial forms follow it.
		static int Osnova(char c)
		{
			int oblik = 0xFE80;
			for (char s = '\u0621'; s < c; s++) oblik += BrojOblika[s - '\u0621'] - '0';
			return oblik;
		}
	}
}
