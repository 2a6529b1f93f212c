using System.Collections.Generic;
using GmsManager;

namespace JHPKEBAFOOCGBECEANJGPPEFMDJFCOPEDFLI
{
	internal partial class IMKOJMLAHMKBDOAJMCAEANHDAHODIPGMFFHE
	{
		/// <summary>
		/// Sets up the comment signs for a new base file. Directives read from the file win; a
		/// sign still unset falls back to the signs all open base files agree on, else to the
		/// project defaults.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void BBFPILKKKHFNNIOHANEGLLEIGLBDIEBGPHDF(IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA.ONCJKDBECJNPHHANDNFGGOKKBHGEHFAHDPAF file, ref CommentsStruct commentSigns, List<CommentsStruct> existing)
		{
			// The defaults the project properties offer for a new base file.
			char cfirstplace = '*';
			string ceol = "!!";
			string cilS = "/*";
			string cilE = "*/";
			string crs = "Region";
			string cre = "EndRegion";

			if (commentSigns == null)
			{
				commentSigns = new CommentsStruct();
			}

			char rfirstplace = cfirstplace;
			string reol = ceol, rilS = cilS, rilE = cilE, rrs = crs, rre = cre;

			// The first open file's signs are the candidate; each sign reverts to the default as
			// soon as another file disagrees.
			if (existing.Count > 0)
			{
				rfirstplace = existing[0].CommentFirstPlaceChar;
				reol = existing[0].CommentEOLString;
				rilS = existing[0].CommentILStartString;
				rilE = existing[0].CommentILEndeString;
				rrs = existing[0].RegionStartString;
				rre = existing[0].RegionEndString;

				for (int i = 1; i < existing.Count; i++)
				{
					if (rfirstplace != existing[i].CommentFirstPlaceChar) rfirstplace = cfirstplace;
					if (reol != existing[i].CommentEOLString) reol = ceol;
					if (rilS != existing[i].CommentILStartString) rilS = cilS;
					if (rilE != existing[i].CommentILEndeString) rilE = cilE;
					if (rrs != existing[i].RegionStartString) rrs = crs;
					if (rre != existing[i].RegionEndString) rre = cre;
				}
			}

			ReadCommentFlags(file, ref commentSigns);

			// A char value of 0 or an empty string means no directive set that sign.
			if (commentSigns.CommentFirstPlaceChar == 0) commentSigns.CommentFirstPlaceChar = rfirstplace;
			if (string.IsNullOrEmpty(commentSigns.CommentEOLString)) commentSigns.CommentEOLString = reol;
			if (string.IsNullOrEmpty(commentSigns.CommentILStartString)) commentSigns.CommentILStartString = rilS;
			if (string.IsNullOrEmpty(commentSigns.CommentILEndeString)) commentSigns.CommentILEndeString = rilE;
			if (string.IsNullOrEmpty(commentSigns.RegionStartString)) commentSigns.RegionStartString = rrs;
			if (string.IsNullOrEmpty(commentSigns.RegionEndString)) commentSigns.RegionEndString = rre;
		}

		/// <summary>
		/// Reads the comment directives of the first ten lines ($COMMENT, $ONEOLCOM, $EOLCOM,
		/// $ONINLINE, $INLINECOM); lines between $ONTEXT and $OFFTEXT are skipped.
		/// </summary>
		private static void ReadCommentFlags(IOGBCPIAACNJCHOHMAGBAGECHGGDABGEMPJA.ONCJKDBECJNPHHANDNFGGOKKBHGEHFAHDPAF file, ref CommentsStruct commentSigns)
		{
			bool inText = false;

			for (int lineIndex = 0; lineIndex < MathBase.Min(10, file.Count); lineIndex++)
			{
				string line = file[lineIndex];
				string upperLine = line.ToUpper();

				if (upperLine == "$ONTEXT")
					inText = true;
				if (upperLine == "$OFFTEXT")
					inText = false;
				if (inText)
					continue;

				if (upperLine.StartsWith("$COMMENT") && line.Length > "$COMMENT".Length + 1)
				{
					string commentChar = line.Substring("$COMMENT".Length + 1).Trim();
					if (commentChar.Length == 1)
						commentSigns.CommentFirstPlaceChar = commentChar[0];
					continue;
				}

				if (upperLine.TrimEnd() == "$ONEOLCOM" && !commentSigns.CommentEOLTrue)
				{
					commentSigns.CommentEOLTrue = true;
					continue;
				}

				if (upperLine.StartsWith("$EOLCOM") && line.Length > "$EOLCOM".Length + 1)
				{
					string eolComment = line.Substring("$EOLCOM".Length + 1).Trim();
					if (eolComment.Length == 1 || eolComment.Length == 2)
						commentSigns.CommentEOLString = eolComment;
					continue;
				}

				if (upperLine.TrimEnd() == "$ONINLINE" && !commentSigns.CommentILTrue)
				{
					commentSigns.CommentILTrue = true;
					continue;
				}

				if (upperLine.StartsWith("$INLINECOM") && line.Length > "$INLINECOM".Length + 1)
				{
					string inlineComment = line.Substring("$INLINECOM".Length + 1).Trim();
					int splitPos = 0;
					if (inlineComment.Length > 1 && inlineComment[1] == ' ')
						splitPos = 1;
					else if (inlineComment.Length > 2 && inlineComment[2] == ' ')
						splitPos = 2;

					if (splitPos > 0 && inlineComment.Length > splitPos)
					{
						string startString = inlineComment.Substring(0, splitPos).Trim();
						string endString = inlineComment.Substring(splitPos).Trim();
						if (endString.Length == 1 || endString.Length == 2)
						{
							commentSigns.CommentILStartString = startString;
							commentSigns.CommentILEndeString = endString;
						}
					}
				}
			}
		}
	}
}
