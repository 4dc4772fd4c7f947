namespace Impeller
{
    using System;
    using Diagnostics = System.Diagnostics;
    using System.Collections.Generic;


    /// <summary>Provides helper methods for determining whether a <see cref="Maybe{T}"/> contains a value.</summary>
    public struct Maybe
    {
        /// <summary>A Maybe with no value.</summary>
        public static readonly Maybe Nothing;

        /// <summary>Creates a Maybe with the specified value.</summary>
        public static Maybe<T> Just<T>(T value) { return Maybe<T>.Just(value); }

        /// <summary>Another name for Just.</summary>
        public static Maybe<T> Of<T>(T value) { return Maybe<T>.Just(value); }

        /// <summary>
        /// Exactly one of the two actions runs.
        /// </summary>
        public static void Switch<T>(Maybe<T> maybe, Action<T> caseJust, Action caseNothing)
        {
            if (maybe.HasValue)
                caseJust(maybe.Value);
            else
                caseNothing();
        }

        /// <summary>
        /// Does nothing when empty.
        /// </summary>
        public static void Switch<T>(Maybe<T> maybe, Action<T> caseJust)
        {
            if (maybe.HasValue)
                caseJust(maybe.Value);
        }

        /// <summary>
        /// Exactly one of the two functions runs, and its result is returned.
        /// </summary>
        public static TResult Switch<T, TResult>(Maybe<T> maybe, Func<T, TResult> caseJust, Func<TResult> caseNothing)
        {
            if (maybe.HasValue)
                return caseJust(maybe.Value);
            else
                return caseNothing();
        }
    }


    /// <summary>Represents a value that may or may not exist.</summary>
    /// <typeparam name="T">The type of value this instance represents.</typeparam>
    [Diagnostics.DebuggerDisplay("{DebuggerDisplay,nq}")]
    public struct Maybe<T> : IEquatable<Maybe<T>>
    {
        /// <summary>Gets whether or not this Maybe has a value.</summary>
        public bool HasValue { get; private set; }

        /// <summary>
        /// Returns default(T) when empty instead of throwing, so check HasValue first.
        /// </summary>
        public T Value
        {
            [Diagnostics.DebuggerStepThrough]
            get { return value; }
        }

        /// <summary>
        /// default(Maybe&lt;T&gt;) has HasValue false and equals Nothing.
        /// </summary>
        readonly T value;


        /// <summary>
        /// Chaining to this() initializes the auto-property's backing field before the setter runs,
        /// as a struct constructor requires.
        /// </summary>
        private Maybe(bool hasValue, T value) : this()
        {
            this.HasValue = hasValue;
            this.value = value;
        }

        private string DebuggerDisplay => this.ToString();


        /// <summary>A Maybe with no value.</summary>
        public static Maybe<T> Nothing => new Maybe<T>(false, default(T));

        /// <summary>Creates a Maybe with the specified value.</summary>
        public static Maybe<T> Just(T value) { return new Maybe<T>(true, value); }

        /// <summary>Another name for Just.</summary>
        public static Maybe<T> Some(T value) { return Just(value); }


        /// <summary>
        /// Any T, including null, becomes Just. A null value still has HasValue true.
        /// </summary>
        public static implicit operator Maybe<T>(T value) { return Maybe<T>.Just(value); }

        /// <summary>
        /// Lets the untyped Maybe.Nothing stand in for any Maybe&lt;T&gt;. The argument's contents
        /// are ignored.
        /// </summary>
        public static implicit operator Maybe<T>(Maybe value) { return Maybe<T>.Nothing; }


        /// <summary>Gets this Maybe's value or returns the default value if nothing is present.</summary>
        /// <returns>
        /// This Maybe's value if present, otherwise <paramref name="defaultValue"/>.
        /// </returns>
        public T Or(T defaultValue)
        {
            return this.HasValue ? this.Value : defaultValue;
        }

        /// <summary>Gets this Maybe's value or returns the value of another Maybe if none is present.</summary>
        /// <returns>
        /// This Maybe's value if present, otherwise the value of <paramref name="defaultValue"/>.
        /// </returns>
        public T OrValueOf(Maybe<T> defaultValue)
        {
            // When both are empty, the result is default(T), not an error.
            return this.HasValue ? this.Value : defaultValue.Value;
        }

        /// <summary>Determines whether this Maybe and the specified value are equal.</summary>
        /// <remarks>
        /// This method will always return false when this Maybe has no value.
        /// </remarks>
        public bool ValueEquals(T other)
        {
            // Uses the default equality comparer for T.
            return this.HasValue && EqualityComparer<T>.Default.Equals(this.value, other);
        }

        /// <summary>Sets the value of this Maybe to the result of invoking the given function on it.</summary>
        /// <remarks>
        /// If this instance does not have a value, the function will not be
        /// invoked and this instance will still have no value.
        /// </remarks>
        /// <param name="function">The function to perform on this Maybe's value if it exists.</param>
        /// <returns>A new Maybe containing the result of applying the function or no value if this instance didn't have a value.</returns>
        public Maybe<TResult> Apply<TResult>(Func<T, TResult> function)
        {
            // This instance is left unchanged and a new Maybe is returned. A null result of the
            // function is still wrapped as Just.
            return this.HasValue ? Maybe<TResult>.Just(function(this.Value)) : Maybe<TResult>.Nothing;
        }

        /// <summary>Performs a function on this Maybe's value and returns the value as the result
        /// or, if no value exists, returns the given default value instead.</summary>
        /// <param name="defaultValue">The default value to return if no value exists.</param>
        /// <param name="function">The function to perform on this Maybe's value if it exists.</param>
        /// <returns>The result of applying <paramref name="function"/> if value exists, otherwise <paramref name="defaultValue"/>.</returns>
        public TResult ApplyOrDefault<TResult>(TResult defaultValue, Func<T, TResult> function)
        {
            // defaultValue is evaluated by the caller even when a value exists.
            return this.HasValue ? function(this.Value) : defaultValue;
        }

        /// <summary>Gives the value (default(T) when empty) and returns HasValue.</summary>
        public bool WithSome(out T value) { value = this.value; return this.HasValue; }

        public void Act(Action<T> action)
        {
            if (this.HasValue)
                action(this.value);
        }


        /// <summary>
        /// A Just value shows as "Just " followed by the value's ToString.
        /// </summary>
        public override string ToString() { return this.HasValue ? "Just " + this.Value : "Nothing"; }

        public override bool Equals(object obj) { return obj is Maybe<T> && this.Equals((Maybe<T>)obj); }

        /// <summary>
        /// Empty gives 0, which a Just with hash 0 also gives. This is consistent with Equals.
        /// </summary>
        public override int GetHashCode() { return this.HasValue ? EqualityComparer<T>.Default.GetHashCode(this.value) : 0; }

        /// <summary>
        /// Two empty Maybes are equal whatever T's default is. Empty versus non-empty is always
        /// false.
        /// </summary>
        public bool Equals(Maybe<T> other)
        {
            if (!this.HasValue && !other.HasValue)
                return true;
            else if (this.HasValue && other.HasValue)
                return EqualityComparer<T>.Default.Equals(this.value, other.value);
            else
                return false;
        }

        public static bool operator ==(Maybe<T> left, Maybe<T> right) { return left.Equals(right); }

        public static bool operator !=(Maybe<T> left, Maybe<T> right) { return !left.Equals(right); }
    }
}
