/*
 * An attribute whose constructor takes a Type, discards it and stores nothing.
 */
using System;
using UnityEngine;

public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
	public MonoPInvokeCallbackAttribute(System.Type type) { }
}
