/*
 * Declares an empty class named io that has no members.
 */
using UnityEngine;

class io {

}
