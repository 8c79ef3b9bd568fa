/*
 * Holds one lexical token: its text, its kind from the nested Type enum and its source Location,
 * all fixed at construction.
 */
using System;

namespace Delta.Model.BaseType
{
    public class Token
    {
        private readonly Location loc;
        private readonly string str;
        /// <summary>
        /// Inside Token, Type names the nested enum below, not System.Type, even though System is
        /// imported.
        /// </summary>
        private readonly Type type;

        public Token(string str, Type type, Location loc)
        {
            this.loc = loc;
            this.type = type;
            this.str = str;
        }
        
        public string getString()
        {
            return str;
        }

        public Type getTokenType()
        {
            return type;
        }

        public Location getLocation()
        {
            return loc;
        }

        /// <summary>
        /// Kinds of token, covering brackets, punctuation, integer and string literals, the true,
        /// false and null words and identifiers, plus ERROR and EOF.
        /// </summary>
        public enum Type
        {
            ERROR,
            EOF,
            LCURLY,
            RCURLY,
            LBRACKET,
            RBRACKET,
            LPAREN,
            RPAREN,
            COLON,
            SEMICOLON,
            COMMA,
            DOT,
            PIPE,
            LT,
            GT,
            SLASH,
            EQUALS,
            INTEGER,
            STRING,
            TRUE,
            FALSE,
            NULL,
            IDENTIFIER,
        }
    }
}
