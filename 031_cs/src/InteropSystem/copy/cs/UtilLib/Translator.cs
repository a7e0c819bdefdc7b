/*
 * getTranslation returns the input string unchanged, null included, as the translation.
 */
using System;

namespace UtilLib
{
	public static class Translator
    {
        public static String getTranslation(String str)
        { 
            return str;
        }
    }
}
