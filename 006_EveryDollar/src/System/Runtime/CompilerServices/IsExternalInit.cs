/*
 * Declaring this type lets the compiler accept init accessors and records on frameworks that lack
 * it.
 */
namespace System.Runtime.CompilerServices;

public class IsExternalInit;
