// Stand-in for the maker's pdf.js viewer package: shows the PDF in the browser's own viewer (an iframe on a blob URL,
// so that the page can print it), and saves it under a file name.
export async function show(frame, url, fragment) {
    if (frame.dataset.source !== url) {
        const blob = await (await fetch(url)).blob();
        if (frame.dataset.blob) {
            URL.revokeObjectURL(frame.dataset.blob);
        }
        frame.dataset.blob = URL.createObjectURL(new Blob([blob], { type: 'application/pdf' }));
        frame.dataset.source = url;
    }
    // the browser's viewer reads page and zoom only when it loads, so it loads anew
    frame.src = 'about:blank';
    await new Promise(resolve => setTimeout(resolve));
    frame.src = frame.dataset.blob + '#' + fragment;
}

export function print(frame) {
    frame.contentWindow.focus();
    frame.contentWindow.print();
}

export function download(url, fileName) {
    const link = document.createElement('a');
    link.href = url;
    link.download = fileName;
    document.body.appendChild(link);
    link.click();
    link.remove();
}
