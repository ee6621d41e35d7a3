/*
 * Runs an access-code handshake with a document object. ROHTMLNote.Authorization passes to
 * ROHTML.Access, which goes on only for an accepted name and code. It then reads an index and a
 * text from the document's GetAccessCode through reflection, derives a numeric string with
 * CipherGen.Hash and hands it back through SetAccessCode. Hash turns each decimal digit of the
 * index into a table entry, uses the resulting digits to pick characters from the text, and folds
 * their distances from the text's first character into a running sum.
 */
using System;
using REX.Common;
using REX.Common.ROHTML;
using System.Reflection;

namespace REX.Common.HTML
{
    class CipherGen
    {
        private long[] nums;

        public CipherGen()
        {
            nums = new long[] { /* 0000 */ 0,
                                /* 1111 */ 0,
                                /* 2222 */ 0,
                                /* 3333 */ 0,
                                /* 4444 */ 0,
                                /* 5555 */ 0, 
                                /* 6666 */ 0,
                                /* 7777 */ 0,
                                /* 8888 */ 0, 
                                /* 9999 */ 0 };
        }

        public string Hash( long key_idx, string txt )
        {
            string skey_idx = key_idx.ToString();
            string key = null;

            int Pos = 0;

            // Each decimal digit of key_idx indexes nums, and that entry's decimal text is
            // appended, so key can be longer than the index.
            for ( ; Pos < skey_idx.Length; Pos++ )
            {
                int idx = int.Parse( skey_idx.Substring( Pos, 1 ));
                key += nums[ idx ].ToString();
            }

            int[] k = new int[ key.Length ];

            Pos = 0;
            for ( ; Pos < key.Length; Pos++ )
            {
                k[ Pos ] = int.Parse( key.Substring( Pos, 1 ) );
            }

            string Hash = null;
            int sum = 0, i = 0;
            Pos = 0;
            // For each key position, prod starts at 1 and grows by (prod * k[i]) % txt.Length over
            // every digit so far; adding the previous sum and reducing by the text length picks
            // the next character, so an empty txt throws DivideByZeroException.
            for ( ; Pos < key.Length; Pos++ )
            {
                int prod = 1;
                for ( i = 0; i <= Pos; i++ )
                {
                    prod += prod * k[ i ] % txt.Length;
                }
                prod += sum;
                sum = Math.Abs( prod ) % txt.Length;
                Hash += txt[ sum ];
            }

            // Each picked character adds Delta cubed, plus text length times Delta squared, plus
            // hash length times Delta, where Delta is its distance from txt[0]; in an unchecked
            // context the Int32 sum wraps.
            Int32 Acc = 0x0B;
            char First = txt[ 0 ];

            for ( Pos = 0; Pos < Hash.Length; Pos++ )
            {
                int Delta = ( int )Math.Abs( Hash[ Pos ] - First );
                Acc = Acc + (Delta * Delta * Delta) + ( txt.Length * (Delta * Delta) ) + ( Hash.Length * Delta );
            }

            return Acc.ToString();
        }
    }

    public class ROHTMLNote
    {
        public static void Authorization( string Name, string Code, object ROHTMLDoc )
        {
            ROHTML.Access( Name, Code, ROHTMLDoc );
        }
    }

    class ROHTML
    {
        public static void Access( string Name, string Code, object ROHTMLDoc )
        {
            // Any other name or code returns without touching the document.
            if ( Name == "SDK" || Name == "RobotSI" )
            {
                if ( Code == "<ACCESS_CODE>" )
                {
                    Access( ROHTMLDoc );
                }
            }
        }

        public static void Access( object ROHTMLDoc )
        {
            int Pos = 0;
            string txt = "";
            // InvokeMember writes by-reference results back into args, which is why the values are
            // read from args afterwards and not from Pos and txt; the modifier marks both
            // parameters as by-reference.
            Object[] args = new Object[2];
            args[ 0 ] = Pos;
            args[ 1 ] = txt;

            // set arguments reference option
            ParameterModifier[] mod = new ParameterModifier[1];
            ParameterModifier m =  new ParameterModifier(2);
            m[0] = true;
            m[1] = true;
            mod[0] = m;

            ROHTMLDoc.GetType().InvokeMember( "GetAccessCode",
                          BindingFlags.InvokeMethod, null, ROHTMLDoc, args, mod,
                          null, null);

            CipherGen gen = new CipherGen();

            // The cast succeeds only if args[0] comes back as a boxed int.
            string Code = gen.Hash( ( int )args[ 0 ], ( string )args[ 1 ] );

            Object[] args2 = new Object[1];
            args2[ 0 ] = Code;

            ROHTMLDoc.GetType().InvokeMember( "SetAccessCode",
                          BindingFlags.InvokeMethod, null, ROHTMLDoc, args2);
        }
    }
}
