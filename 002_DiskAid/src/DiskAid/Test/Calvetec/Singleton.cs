/*
 * Two Singleton subclasses with protected constructors that print a line when built.
 */
using System;
using NORSANEX;

namespace DiskAid.Test.Calvetec {
class Foo: Singleton<Foo> {
	protected Foo() {
		Console.WriteLine("Foo constructor");
	}
}
class Bar: Singleton<Bar> {
	protected Bar() {
		Console.WriteLine("Bar constructor");
	}
}
}
