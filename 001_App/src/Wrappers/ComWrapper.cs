/*
 * Value type that holds a single private wrapped field and has no members.
 */
namespace Wrappers;

internal struct ComWrapper {

    private rHHpUr7U59AsuLb2Uqq.wvY7px7cW7GwBO99DqT wrapped;
}
