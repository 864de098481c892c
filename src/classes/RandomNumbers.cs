/*
 * Makes random picks for the generator from one shared Random. random81 returns a shuffled mask of
 * 81 flags with N of them true. The random overloads draw a number from 1 to N while skipping one
 * or two excluded values.
 */
using System;
using System.Collections.Generic;

namespace SudokuGenerator.classes
{
    public class RandomNumbers
    {
        // One generator for every call: new time-seeded ones made within the same few milliseconds
        // would give the same values.
        static Random r = new Random();

        /// <summary>
        /// Puts N true flags first and the rest false, then runs a Fisher–Yates shuffle. For
        /// example, N=30 gives 30 true flags at random spots among 81. If N is 0 or less every flag
        /// is false; if N is over 81 the list has N entries, all true.
        /// </summary>
        static public List<bool> random81(int N)
        {
            List<bool> toberemoved = new List<bool>();
            for (int i = 1; i <= N; i++)
                toberemoved.Add(true);

            for (int i = N + 1; i <= 81; i++)
                toberemoved.Add(false);

            int n = toberemoved.Count;
            while (n > 1)
            {
                n--;
                int k = r.Next(n + 1);
                bool value = toberemoved[k];
                toberemoved[k] = toberemoved[n];
                toberemoved[n] = value;
            }

            return toberemoved;

        }

        /// <summary>
        /// A distinto of 0 means nothing is excluded. Otherwise N must be at least 2 or the loop
        /// cannot finish.
        /// </summary>
        static public int random(int N, int distinto)
        {
            int next = r.Next(1, N + 1);

            if (distinto != 0)
            {
                while (next == distinto)
                    next = r.Next(1, N + 1);
            }

            return next;



        }
        /// <summary>
        /// distinto2 is only skipped when distinto is nonzero.
        /// </summary>
        static public int random(int N, int distinto, int distinto2)
        {
            int next = r.Next(1, N + 1);

            if (distinto != 0)
            {
                while (next == distinto || next == distinto2)
                    next = r.Next(1, N + 1);
            }

            return next;

        }
    }
}
