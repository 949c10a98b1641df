// The host page's script: the functions the components call through IJSRuntime and their markup's
// onclick handlers, as the MAUI app's wwwroot/index.html held them.

function ShowMsg(text) {
    Toastify({ text: text, duration: 3000, gravity: "top", position: "center" }).showToast();
}

function OpenModel(id) {
    var element = document.getElementById(id);
    if (element) bootstrap.Modal.getOrCreateInstance(element).show();
}

function CloseModel(id) {
    var element = document.getElementById(id);
    if (element) bootstrap.Modal.getOrCreateInstance(element).hide();
}

function LockUI() {
    var overlay = document.getElementById("lockUI");
    if (!overlay) {
        overlay = document.createElement("div");
        overlay.id = "lockUI";
        overlay.innerHTML = '<div class="spinner-border text-light" role="status"></div>';
        document.body.appendChild(overlay);
    }
    overlay.classList.add("locked");
}

function UnLockUI() {
    var overlay = document.getElementById("lockUI");
    if (overlay) overlay.classList.remove("locked");
}

function generateQrCode(text, containerId) {
    var container = document.getElementById(containerId);
    if (!container) return;
    container.innerHTML = "";
    new QRCode(container, { text: text, width: 200, height: 200 });
}

// What a read QR code fills, by the mode the components pass: the static [JSInvokable] setters,
// and the input that shows the value, whose input and change events let the component validate it
// as if it had been typed.
var qrSetters = { "1": "UpdateSendTokenAddress", "2": "UpdateScanQRUser", "3": "UpdateImportScanQRUser", "4": "UpdateScanQRReceiver" };
var qrInputs = { "1": "txtReceiver", "2": "createSponsor", "3": "importSponsor", "4": "receiverSend" };
var qrScanner = null;

function qrRead(mode, text) {
    DotNet.invokeMethodAsync("VelteVik", qrSetters[mode], text);
    var input = document.getElementById(qrInputs[mode]);
    if (input) {
        input.value = text;
        input.dispatchEvent(new Event("input", { bubbles: true }));
        input.dispatchEvent(new Event("change", { bubbles: true }));
    }
    stopQrScanner();
    CloseModel("CameraModel");
}

// Reads QR codes from the browser's camera with jsQR once the dialog is shown (a dialog still fading
// in can't be closed): the camera's video plays in the container, and ten times a second a frame of
// it is drawn to a canvas and read. A dialog closed while the camera was starting stops it once it runs.
function startQrScanner(containerId, mode) {
    var scan = qrScanner = { video: document.createElement("video"), canvas: document.createElement("canvas") };
    scan.video.muted = scan.video.playsInline = scan.video.autoplay = true;
    document.getElementById(containerId).appendChild(scan.video);
    document.getElementById("CameraModel").addEventListener("shown.bs.modal", function () {
        navigator.mediaDevices.getUserMedia({ video: { facingMode: "environment" } }).then(function (stream) {
            scan.stream = stream;
            if (qrScanner !== scan) return stopQrScanner(scan);
            scan.video.srcObject = stream;
            scan.timer = setInterval(function () {
                var w = scan.video.videoWidth, h = scan.video.videoHeight, g = scan.canvas.getContext("2d", { willReadFrequently: true });
                if (!w) return;
                scan.canvas.width = w;
                scan.canvas.height = h;
                g.drawImage(scan.video, 0, 0, w, h);
                var code = jsQR(g.getImageData(0, 0, w, h).data, w, h);
                if (code) qrRead(mode, code.data);
            }, 100);
        }, console.warn);
    }, { once: true });
    OpenModel("CameraModel");
}

function stopQrScanner(scan) {
    scan = scan || qrScanner;
    if (scan === qrScanner) qrScanner = null;
    if (!scan) return;
    clearInterval(scan.timer);
    if (scan.stream) scan.stream.getTracks().forEach(function (track) { track.stop(); });
    scan.video.remove();
}

function dappFrame() {
    return document.getElementById("dappBrowser");
}

function openWebPage(url) {
    OpenModel("DappModel");
    document.getElementById("urldapp").textContent = url;
    var loading = document.getElementById("iframeLoading");
    var frame = dappFrame();
    loading.style.display = "";
    frame.style.display = "none";
    frame.onload = function () {
        loading.style.display = "none";
        frame.style.display = "";
    };
    frame.src = url;
}

function goBack() {
    try { dappFrame().contentWindow.history.back(); } catch (e) { }
}

function goForward() {
    try { dappFrame().contentWindow.history.forward(); } catch (e) { }
}

function refreshPage() {
    var frame = dappFrame();
    frame.src = frame.src;
}

// The wallet passwords are 6 digits: keep only digits in that password input.
function EventListenerPassword(id) {
    var input = document.getElementById(id);
    if (!input || input.dataset.digitsOnly) return;
    input.dataset.digitsOnly = "1";
    input.addEventListener("input", function () {
        var digits = input.value.replace(/\D/g, "");
        if (digits !== input.value) input.value = digits;
    });
}
