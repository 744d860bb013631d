/* Stand-in for the iOS StoreKit plugin that IOS_StoreKitManagerScript calls through DllImport("__Internal").
 * Like the plugin, it answers by a message to the manager's GameObject (UnitySendMessage). It answers
 * unpaid (InAppFailed, RestoreFailed) unless a test's own call to _storekit_answer_paid switched it. */
#include <stddef.h>

typedef void (*send_message_fn)(const char *object_name, const char *method, const char *message);

static send_message_fn UnitySendMessage = NULL;
static int answer_paid = 0;
static const char *manager_object = "IOS_StoreKitManager";

void _storekit_connect(send_message_fn send) { UnitySendMessage = send; }

void _storekit_answer_paid(int paid) { answer_paid = paid; }

void _purchaseItem(const char *product_id)
{
	if (UnitySendMessage)
		UnitySendMessage(manager_object, answer_paid ? "InAppSuccessfull" : "InAppFailed", product_id);
}

void _restoreNonConsumableItems(void)
{
	if (UnitySendMessage)
		UnitySendMessage(manager_object, answer_paid ? "RestoreSuccessfull" : "RestoreFailed", "");
}
