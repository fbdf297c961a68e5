// Stand-in for Mono.Android: Java.Lang objects, boxed values and classes.
using System.Globalization;

namespace Java.Lang
{
    public class Object
    {
        /// <summary>
        /// Equality is by reference here for every type except Class. In Java, String, Boolean and
        /// the number classes compare by value, so two Java strings with equal text are unequal
        /// only in this stub.
        /// </summary>
        public virtual bool Equals(Object obj) => ReferenceEquals(this, obj);
        public override bool Equals(object obj) => obj is Object other && Equals(other);
        public override int GetHashCode() => base.GetHashCode();

        public static implicit operator Object(string value) => value == null ? null : new String(value);
        public static implicit operator Object(bool value) => new Boolean(value);
        public static implicit operator Object(sbyte value) => new Byte(value);
        public static implicit operator Object(short value) => new Short(value);
        public static implicit operator Object(int value) => new Integer(value);
        public static implicit operator Object(long value) => new Long(value);
        public static implicit operator Object(float value) => new Float(value);
        public static implicit operator Object(double value) => new Double(value);
        public static implicit operator Object(char value) => new Character(value);

        public static explicit operator string(Object value) => value == null ? null : ((ICharSequence)value).ToString();
        public static explicit operator bool(Object value) => ((Boolean)value).BooleanValue();
        public static explicit operator sbyte(Object value) => ((Number)value).ByteValue();
        public static explicit operator short(Object value) => ((Number)value).ShortValue();
        public static explicit operator int(Object value) => ((Number)value).IntValue();
        public static explicit operator long(Object value) => ((Number)value).LongValue();
        public static explicit operator float(Object value) => ((Number)value).FloatValue();
        public static explicit operator double(Object value) => ((Number)value).DoubleValue();
        public static explicit operator char(Object value) => ((Character)value).CharValue();
    }

    /// <summary>
    /// Empty in this stub, unlike Java's CharSequence, which has length, charAt and subSequence.
    /// </summary>
    public interface ICharSequence
    {
    }

    public sealed class String : Object, ICharSequence
    {
        readonly string value;
        public String(string value) { this.value = value ?? throw new System.ArgumentNullException(nameof(value)); }
        public override string ToString() => value;
    }

    public sealed class Boolean : Object
    {
        readonly bool value;
        public Boolean(bool value) { this.value = value; }
        public bool BooleanValue() => value;
        public override string ToString() => value ? "true" : "false";
    }

    public sealed class Character : Object
    {
        readonly char value;
        public Character(char value) { this.value = value; }
        public char CharValue() => value;
        public override string ToString() => value.ToString();
    }

    public abstract class Number : Object
    {
        public abstract long LongValue();
        public abstract double DoubleValue();
        public sbyte ByteValue() => (sbyte)LongValue();
        public short ShortValue() => (short)LongValue();
        public int IntValue() => (int)LongValue();
        public float FloatValue() => (float)DoubleValue();
    }

    public sealed class Byte : Number
    {
        readonly sbyte value;
        public Byte(sbyte value) { this.value = value; }
        public override long LongValue() => value;
        public override double DoubleValue() => value;
        public override string ToString() => value.ToString(CultureInfo.InvariantCulture);
    }

    public sealed class Short : Number
    {
        readonly short value;
        public Short(short value) { this.value = value; }
        public override long LongValue() => value;
        public override double DoubleValue() => value;
        public override string ToString() => value.ToString(CultureInfo.InvariantCulture);
    }

    public sealed class Integer : Number
    {
        readonly int value;
        public Integer(int value) { this.value = value; }
        public override long LongValue() => value;
        public override double DoubleValue() => value;
        public override string ToString() => value.ToString(CultureInfo.InvariantCulture);
    }

    public sealed class Long : Number
    {
        readonly long value;
        public Long(long value) { this.value = value; }
        public override long LongValue() => value;
        public override double DoubleValue() => value;
        public override string ToString() => value.ToString(CultureInfo.InvariantCulture);
    }

    public sealed class Float : Number
    {
        readonly float value;
        public Float(float value) { this.value = value; }
        public override long LongValue() => (long)value;
        public override double DoubleValue() => value;
        public override string ToString() => value.ToString(CultureInfo.InvariantCulture);
    }

    public sealed class Double : Number
    {
        readonly double value;
        public Double(double value) { this.value = value; }
        public override long LongValue() => (long)value;
        public override double DoubleValue() => value;
        public override string ToString() => value.ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Derives from System.FormatException here. In Mono.Android it derives from
    /// Java.Lang.IllegalArgumentException, a Throwable, so a catch for FormatException stops it
    /// only in this stub.
    /// </summary>
    public class NumberFormatException : System.FormatException
    {
        public NumberFormatException(string message) : base(message) { }
    }

    // The Java class of a managed Java type: its package is the lower-cased namespace.
    public sealed class Class : Object
    {
        Class(string name) { Name = name; }

        public string Name { get; }

        public static Class FromType(System.Type type)
        {
            if (type == null)
                throw new System.ArgumentNullException(nameof(type));
            if (!typeof(Object).IsAssignableFrom(type) && !type.IsInterface)
                throw new System.ArgumentException(type + " is not a Java type.", nameof(type));
            return new Class((type.Namespace + ".").ToLowerInvariant() + type.Name.Replace('`', '_'));
        }

        public override bool Equals(Object obj) => obj is Class other && other.Name == Name;
        public override int GetHashCode() => Name.GetHashCode();
        public override string ToString() => "class " + Name;
    }
}
