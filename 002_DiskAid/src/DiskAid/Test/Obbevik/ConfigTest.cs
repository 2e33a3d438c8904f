/*
 * A public class with an empty constructor and no other members.
 */
using NORSANEX;

namespace DiskAid.Test.Obbevik {
public class ConfigTest {
	public ConfigTest() {
	}
}
}
