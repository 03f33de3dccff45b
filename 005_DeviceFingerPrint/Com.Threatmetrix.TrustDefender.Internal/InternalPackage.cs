// The binding names no type of Java package com.threatmetrix.TrustDefender.internal; this marker makes the namespace the head imports exist.
namespace Com.Threatmetrix.TrustDefender.Internal {

	static class InternalPackage {
	}
}
