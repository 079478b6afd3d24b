/*
 * Bundles three integers (opcode, subcode, context key) into one immutable value type that is
 * compared and hashed over all three fields. Equality and hashing use the same fields, so it can
 * serve as a dictionary or set key.
 */
using System;

namespace Garvaren.Automation1.Communication.ClientServer
{
    /// <summary>
    /// An identifier that uniquely determines a request (request=command/query sent
    /// from the client to the MCP).
    /// </summary>
    public struct RoutingKey : IEquatable<RoutingKey>
    {
        public RoutingKey(int opcode, int subcode, int contextKey)
        {
            this.Opcode = opcode;
            this.Subcode = subcode;
            this.ContextKey = contextKey;
        }

        /// <summary>
        /// No routing key.
        /// </summary>
        public static RoutingKey None
        {
            get
            {
                // None is the default struct with all three fields zero, so a real key of [0, 0,
                // 0] compares equal to None.
                var value = new RoutingKey();
                return value;
            }
        }

        public int Opcode { get; }

        public int Subcode { get; }

        public int ContextKey { get; }

        public override int GetHashCode()
        {
            // Unchecked lets the multiply-and-add wrap on overflow instead of throwing. For
            // all-zero fields: 17*29 = 493, then 14297, then 414613.
            unchecked
            {
                var hc = 17;
                hc = (hc * 29) + this.Opcode.GetHashCode();
                hc = (hc * 29) + this.Subcode.GetHashCode();
                hc = (hc * 29) + this.ContextKey.GetHashCode();
                return hc;
            }
        }

        public override bool Equals(object obj)
        {
            if (!(obj is RoutingKey)) return false;
            return this.Equals((RoutingKey)obj);
        }

        public bool Equals(RoutingKey other)
        {
            // Uses exactly the fields hashed above, so equal keys always get equal hash codes.
            return this.Opcode == other.Opcode &&
                this.Subcode == other.Subcode &&
                this.ContextKey == other.ContextKey;
        }

        public static bool operator ==(RoutingKey left, RoutingKey right) => left.Equals(right);
        public static bool operator !=(RoutingKey left, RoutingKey right) => !left.Equals(right);

        public override string ToString()
        {
            // Example output: [3, 1, 0].
            return $"[{this.Opcode}, {this.Subcode}, {this.ContextKey}]";
        }
    }
}
