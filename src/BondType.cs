/*
 * Serializable two-member enum where constant is zero and delayed is one.
 */
using System;

[Serializable] public enum bondType {
	constant,
	delayed
}
